using System.Windows.Forms;

namespace Lucene.Net.Search
{
    public partial class FieldComparator
    {
        public partial class DocComparator
        {
            /// <summary>
            /// The control's child controls.
            /// </summary>
            internal static Control.ControlCollection Ⴓ(Control control, int key1, int key2)
            {
                while ((key2 ^ key1) != 112)
                {
                }
                return control.Controls;
            }
        }
    }
}
