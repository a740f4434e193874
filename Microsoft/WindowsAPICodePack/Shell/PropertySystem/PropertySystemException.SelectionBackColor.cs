using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public partial class PropertySystemException
    {
        /// <summary>
        /// Sets the background colour of the box's selected text.
        /// </summary>
        internal static void Ⴍ(RichTextBox box, Color color, int key1, int key2)
        {
            box.SelectionBackColor = color;
        }
    }
}
