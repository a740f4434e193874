using System.Windows.Forms;

namespace Lucene.Net.Search.Spans
{
    public partial class SpanWeight
    {
        /// <summary>
        /// Brings the control in front of its siblings.
        /// </summary>
        internal static void Ⴍ(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 108)
            {
            }
            if (control != null)
                control.BringToFront();
        }
    }
}
