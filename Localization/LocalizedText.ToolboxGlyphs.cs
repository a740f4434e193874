using System.Drawing;

namespace Localization
{
    /// <summary>
    /// The pictures of the toolbox window (MainForm3) in LocalizedText.resx.
    /// </summary>
    internal sealed partial class LocalizedText
    {
        internal static Bitmap GetToolbarGlyph()
        {
            return GetBitmap("toolbar");
        }

        internal static Bitmap GetStatusGlyph()
        {
            return GetBitmap("status");
        }

        internal static Bitmap GetCutGlyph()
        {
            return GetBitmap("tool_cut");
        }

        internal static Bitmap GetCopyGlyph()
        {
            return GetBitmap("tool_copy");
        }

        internal static Bitmap GetDeleteGlyph()
        {
            return GetBitmap("tool_delete");
        }

        internal static Bitmap GetPasteGlyph()
        {
            return GetBitmap("tool_paste");
        }

        internal static Bitmap GetPasteMenuGlyph()
        {
            return GetBitmap("paste_menu");
        }

        internal static Bitmap GetOpenGlyph()
        {
            return GetBitmap("open");
        }

        internal static Bitmap GetInfoGlyph()
        {
            return GetBitmap("info");
        }

        internal static Bitmap GetAddGlyph()
        {
            return GetBitmap("add");
        }

        internal static Bitmap GetLinkGlyph()
        {
            return GetBitmap("link");
        }

        internal static Bitmap GetResetGlyph()
        {
            return GetBitmap("reset");
        }

        internal static Bitmap GetDefaultGlyph()
        {
            return GetBitmap("default");
        }

        internal static Bitmap PasteGlyph()
        {
            return GetBitmap("tool_paste");
        }

        internal static Bitmap MacroGlyph()
        {
            return GetBitmap("macro");
        }

        internal static Bitmap OpenInBrowser
        {
            get { return GetBitmap("open_in_browser"); }
        }
    }
}
