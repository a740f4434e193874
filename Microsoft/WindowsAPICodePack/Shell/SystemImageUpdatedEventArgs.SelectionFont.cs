using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public partial class SystemImageUpdatedEventArgs
    {
        /// <summary>
        /// The font of the box's selected text (null when the selection mixes fonts).
        /// </summary>
        internal static Font Ⴄ(RichTextBox box, int key1, int key2)
        {
            while ((key2 ^ key1) != 80)
            {
            }
            return box.SelectionFont;
        }
    }
}
