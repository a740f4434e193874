/*
 * Declares a TextEdit subclass whose empty constructor adds nothing.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace WebLinkCollection.Subcomponents
{
    public class ImagedTextEdit : TextEdit
    {
        public ImagedTextEdit()
        {
        }
    }
}
