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

        /// <summary>
        /// Brings the form to the front and gives it the focus.
        /// </summary>
        internal static void ActivateForm(System.Windows.Forms.Form form, int key1, int key2)
        {
            while ((key2 ^ key1) != 102)
            {
            }
            form.Activate();
        }
    }
}
