using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties
{
    public partial class PropertySystemContact
    {
        /// <summary>
        /// The box's own background colour.
        /// </summary>
        internal static Color Ⴐ(RichTextBox box, int key1, int key2)
        {
            while ((key2 ^ key1) != 61)
            {
            }
            return box.BackColor;
        }
    }
}
