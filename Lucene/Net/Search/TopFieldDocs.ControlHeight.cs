using System.Windows.Forms;

namespace Lucene.Net.Search
{
    public partial class TopFieldDocs
    {
        /// <summary> The control's height in pixels. </summary>
        internal static int GetExtent(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 1)
            {
            }
            return control.Height;
        }
    }
}
