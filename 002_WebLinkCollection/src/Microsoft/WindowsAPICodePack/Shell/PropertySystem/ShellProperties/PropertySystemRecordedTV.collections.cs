using System.IO;
using CALVETO.Framework;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties
{
    public partial class PropertySystemRecordedTV
    {
        /// <summary>
        /// Opens the file at the path.
        /// </summary>
        internal static FileStream Ⴗ(PathInfo file, FileMode mode, FileAccess access, FileShare share, int key1, int key2)
        {
            while ((key2 ^ key1) != 20)
            {
            }
            return new FileStream(file.Path, mode, access, share);
        }
    }
}
