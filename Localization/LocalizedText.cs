using System.Drawing;

namespace Localization
{
    /// <summary>
    /// The pictures of the Localization windows (LocalizedText.resx, read through LocalizedText.Designer.cs).
    /// This file also gives the .resx its resource name, Localization.LocalizedText.
    /// </summary>
    internal sealed partial class LocalizedText
    {
        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap GetAddImage()
        {
            return GetBitmap("add");
        }

        internal static Bitmap GetRemoveImage()
        {
            return GetBitmap("remove");
        }

        internal static Bitmap GetUpImage()
        {
            return GetBitmap("up");
        }

        internal static Bitmap GetDownImage()
        {
            return GetBitmap("down");
        }

        internal static Bitmap GetDragGlyph()
        {
            return GetBitmap("drag");
        }

        internal static Bitmap GetDockGlyph()
        {
            return GetBitmap("dock");
        }

        internal static Bitmap GetFloatGlyph()
        {
            return GetBitmap("float");
        }

        internal static Bitmap GetRemoveGlyph()
        {
            return GetBitmap("remove_glyph");
        }

        internal static Bitmap FindPreviousImage()
        {
            return GetBitmap("find_previous");
        }

        internal static Bitmap FindNextImage()
        {
            return GetBitmap("find_next");
        }

        internal static Bitmap CloseImage()
        {
            return GetBitmap("close");
        }

        internal static Bitmap tool_new
        {
            get { return GetBitmap("tool_new"); }
        }

        internal static Bitmap tool_delete
        {
            get { return GetBitmap("tool_delete"); }
        }

        internal static Bitmap tool_open_folder
        {
            get { return GetBitmap("tool_open_folder"); }
        }

        internal static Bitmap tool_cut
        {
            get { return GetBitmap("tool_cut"); }
        }

        internal static Bitmap tool_copy
        {
            get { return GetBitmap("tool_copy"); }
        }

        internal static Bitmap tool_paste
        {
            get { return GetBitmap("tool_paste"); }
        }

        internal static Bitmap favorite
        {
            get { return GetBitmap("favorite"); }
        }

        internal static Bitmap tab_collections
        {
            get { return GetBitmap("tab_collections"); }
        }
    }
}
