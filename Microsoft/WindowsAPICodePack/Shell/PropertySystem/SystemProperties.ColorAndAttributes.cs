using System.IO;
using CALVETO.Framework;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public static partial class SystemProperties
    {
        public static partial class System
        {
            public static partial class AppUserModel
            {
                /// <summary>
                /// The colour the colour editor stands for "automatic" (no colour of its own).
                /// </summary>
                internal static global::System.Drawing.Color Ⴄ(global::DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit edit, int key1, int key2)
                {
                    while ((key2 ^ key1) != 10)
                    {
                    }
                    return edit.AutomaticColor;
                }
            }

            public static partial class Devices
            {
                public static partial class Notifications
                {
                    /// <summary>
                    /// Adds the attributes to an existing file (a file not yet there is left
                    /// alone).
                    /// </summary>
                    internal static void Ⴄ(PathInfo file, FileAttributes attributes, int key1, int key2)
                    {
                        while ((key2 ^ key1) != 110)
                        {
                        }
                        if (global::System.IO.File.Exists(file.Path))
                            global::System.IO.File.SetAttributes(file.Path, global::System.IO.File.GetAttributes(file.Path) | attributes);
                    }
                }
            }
        }
    }
}
