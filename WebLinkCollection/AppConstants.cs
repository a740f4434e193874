using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace WebLinkCollection
{
    /// <summary>
    /// Fixed texts of the program. Their text is hidden in the program (the twin
    /// Localization.LinkRichTextBox reads the same values through the hidden-string numbers used
    /// here), so they are the stand-in's tokens.
    /// </summary>
    internal static class AppConstants
    {
        /// <summary>
        /// Ending of a collection's page-cache file name (after the collection file's name).
        /// </summary>
        internal static string global_local_adapter_xsl_file_name_postfix
        {
            get { return PropertySystemCommunication.GetDecodedString(257379852); }
        }

        /// <summary>
        /// Pattern of a link in a box's text.
        /// </summary>
        internal static string url_regex_pattern
        {
            get { return PropertySystemCommunication.DecodeString3(1512833455); }
        }
    }

    /// <summary>
    /// Fonts of the boxes.
    /// </summary>
    internal static class FontSettings
    {
        /// <summary>
        /// The font taken when a box's selection has none (it mixes fonts).
        /// </summary>
        internal static System.Drawing.Font DefaultFont
        {
            get { return System.Windows.Forms.Control.DefaultFont; }
        }
    }
}
