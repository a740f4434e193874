using System.Drawing;
using System.Windows.Forms;

namespace Lucene.Net.Search
{
    public partial class BooleanScorer
    {
        public partial class ႤႼႳ
        {
            /// <summary>
            /// The box's own text colour.
            /// </summary>
            internal static Color Ⴀ(RichTextBox box, int key1, int key2)
            {
                while ((key2 ^ key1) != 71)
                {
                }
                return box.ForeColor;
            }
        }
    }
}
