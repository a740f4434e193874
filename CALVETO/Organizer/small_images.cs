using System;
using System.Drawing;
using System.IO;
using System.Resources;

namespace CALVETO.Organizer
{
    /// <summary>
    /// The small pictures of the organizer (small_images.resx).
    /// </summary>
    internal class small_images
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager(typeof(small_images).FullName, typeof(small_images).Assembly);
                return resourceManager;
            }
        }

        internal static Bitmap select { get { return (Bitmap)ResourceManager.GetObject(nameof(select)); } }
        internal static Bitmap bw_plus { get { return (Bitmap)ResourceManager.GetObject(nameof(bw_plus)); } }
        internal static Bitmap bw_minus { get { return (Bitmap)ResourceManager.GetObject(nameof(bw_minus)); } }
        internal static Bitmap bw_tree { get { return (Bitmap)ResourceManager.GetObject(nameof(bw_tree)); } }
        internal static Bitmap bw_resize { get { return (Bitmap)ResourceManager.GetObject(nameof(bw_resize)); } }
        internal static Bitmap folder_16x16 { get { return (Bitmap)ResourceManager.GetObject(nameof(folder_16x16)); } }
        internal static Bitmap folder_open_16x16 { get { return (Bitmap)ResourceManager.GetObject(nameof(folder_open_16x16)); } }
        internal static Bitmap warning { get { return (Bitmap)ResourceManager.GetObject(nameof(warning)); } }

        internal static bool CompareDates(DateTime first, DateTime second, int key1, int key2)
        {
            while ((key2 ^ key1) != 24)
            {
            }
            return App.Ui.UiHelpers2.IsEarlierThan(first, second, 0, 0);
        }

        internal static int ReadStreamInt(Stream stream, int key1, int key2)
        {
            while ((key2 ^ key1) != 24)
            {
            }
            return App.Ui.UiHelpers2.ReadStreamByte(stream, 0, 0);
        }

        internal static Type ResolveType(RuntimeTypeHandle handle, int key1, int key2)
        {
            while ((key2 ^ key1) != 92)
            {
            }
            return App.Ui.UiHelpers2.ResolveTypeFromHandle(handle, 0, 0);
        }

        internal static string[] SplitText(string path, int key1, int key2)
        {
            while ((key2 ^ key1) != 11)
            {
            }
            return App.Ui.UiHelpers2.GetSubdirectories(path, 0, 0);
        }

        internal static string FormatArguments(string pattern, object[] arguments, int key1, int key2)
        {
            while ((key2 ^ key1) != 100)
            {
            }
            return string.Format(pattern, arguments);
        }
    }
}
