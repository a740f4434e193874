using System.Windows.Forms;

namespace Lucene.Net.Search
{
    public partial class FuzzyQuery
    {
        /// <summary>
        /// The control's width.
        /// </summary>
        internal static int Ⴄ(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 61)
            {
            }
            return control.Width;
        }
    }
}
