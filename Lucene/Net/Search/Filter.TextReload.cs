using System.Windows.Forms;

namespace Lucene.Net.Search
{
    public partial class Filter
    {
        /// <summary>
        /// Drops all formatting of the box's text: the text stays, in the box's own font and
        /// colours; the caret keeps its place.
        /// </summary>
        internal static void Ⴓ(RichTextBox box, int key1, int key2)
        {
            while ((key2 ^ key1) != 55)
            {
            }
            int start = box.SelectionStart, length = box.SelectionLength;
            string text = box.Text;
            box.Clear();
            box.Text = text;
            box.Select(start, length);
        }
    }
}
