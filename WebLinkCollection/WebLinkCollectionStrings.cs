using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace WebLinkCollection
{
    /// <summary>
    /// Texts of the shortcut wizard. Their text is hidden in the program: the twin
    /// Localization.ShortcutWizardForm shows the same messages at the same places through the
    /// hidden-string numbers used here, so these are the stand-in's tokens for them.
    /// </summary>
    internal static class WebLinkCollectionStrings
    {
        /// <summary>Name of the common Favorites sub-folder.</summary>
        internal static string CommonFavorites { get { return PropertySystemCommunication.GetCachedString2(1875512587); } }

        /// <summary>Place: Favorites.</summary>
        internal static string AddBrowserShortcutItem { get { return PropertySystemCommunication.DecodeLiteral(703277225); } }

        /// <summary>Place: desktop.</summary>
        internal static string AddProgramShortcutItem { get { return PropertySystemCommunication.DecodeString2(2134921628); } }

        /// <summary>Place: Start menu.</summary>
        internal static string AddFileShortcutItem { get { return PropertySystemCommunication.DecryptString2(1569802025); } }

        /// <summary>Place: a folder picked by the user.</summary>
        internal static string AddClipboardItem { get { return PropertySystemCommunication.DecodeString(320167291); } }

        /// <summary>Caption of the wizard's messages.</summary>
        internal static string Title { get { return PropertySystemCommunication.DecryptString2(1569802213); } }

        /// <summary>No folder for the shortcut.</summary>
        internal static string ShortcutLocationNotSelected { get { return PropertySystemCommunication.DecodeString3(1512833292); } }

        /// <summary>No address.</summary>
        internal static string ApplicationNotSelected { get { return PropertySystemCommunication.DecodeString2(2134921624); } }

        /// <summary>No shortcut name.</summary>
        internal static string FileNameIsEmpty { get { return PropertySystemCommunication.GetCachedString2(1875512585); } }

        /// <summary>The shortcut path names a folder.</summary>
        internal static string InvalidShortcutLocation { get { return PropertySystemCommunication.DecodeLiteral(703277224); } }

        /// <summary>Replace the existing shortcut?.</summary>
        internal static string OverwriteShortcutQuestion { get { return PropertySystemCommunication.GetCachedString2(1875512586); } }

        /// <summary>Shortcut replaced.</summary>
        internal static string ShortcutReplaced { get { return PropertySystemCommunication.GetCachedString(329906735); } }

        /// <summary>Shortcut created.</summary>
        internal static string ShortcutCreated { get { return PropertySystemCommunication.DecodeString2(2134921625); } }

        /// <summary>Shortcut updated.</summary>
        internal static string ShortcutUpdated { get { return PropertySystemCommunication.DecodeString2(2134921626); } }

        /// <summary>A new shortcut could not be written.</summary>
        internal static string ProgramIsNotValid { get { return PropertySystemCommunication.DecryptString2(1569802031); } }

        /// <summary>The shortcut could not be updated.</summary>
        internal static string FileIsNotCreated { get { return PropertySystemCommunication.GetDecodedString(257379908); } }

        /// <summary>Finish button: create.</summary>
        internal static string CreateShortcutButton { get { return PropertySystemCommunication.GetDecodedString(257379909); } }

        /// <summary>Finish button: save.</summary>
        internal static string SaveShortcutButton { get { return PropertySystemCommunication.DecryptString2(1569802024); } }

        /// <summary>Caption of the folder picker.</summary>
        internal static string SelectShortcutFolder { get { return PropertySystemCommunication.GetCachedString(329906832); } }

        /// <summary>Prefix of a function key's name (F1..F12).</summary>
        internal static string AddControlDefaultShortcut { get { return PropertySystemCommunication.GetDecodedString(257379910); } }
    }
}
