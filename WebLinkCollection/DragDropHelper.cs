using System.Drawing;
using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// Drag and drop of text into a rich text box: only text is accepted, and it is put where it
    /// is dropped.
    /// </summary>
    internal static class DragDropHelper
    {
        internal static void RichTextBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data != null && (e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Text))
                ? DragDropEffects.Copy
                : DragDropEffects.None;
        }

        internal static void RichTextBox_DragDrop(object sender, DragEventArgs e)
        {
            RichTextBox box = sender as RichTextBox;
            if (box == null || e.Data == null || box.ReadOnly)
                return;
            string text = (string)(e.Data.GetData(DataFormats.UnicodeText) ?? e.Data.GetData(DataFormats.Text));
            if (string.IsNullOrEmpty(text))
                return;
            box.SelectionStart = box.GetCharIndexFromPosition(box.PointToClient(new Point(e.X, e.Y)));
            box.SelectionLength = 0;
            box.SelectedText = text;
            e.Effect = DragDropEffects.Copy;
        }
    }
}
