using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace Lucene.Net.Search
{
    public partial class FieldComparator
    {
        public partial class StringOrdValComparator
        {
            /// <summary> Closes the popup menu. </summary>
            internal static void HidePopup(PopupMenu menu, int key1, int key2)
            {
                while ((key2 ^ key1) != 28)
                {
                }
                menu.HidePopup();
            }

            /// <summary> The number of pages of the tab control. </summary>
            internal static int GetTabPageCount(XtraTabControl tabControl, int key1, int key2)
            {
                while ((key2 ^ key1) != 28)
                {
                }
                return tabControl.TabPages.Count;
            }
        }
    }
}
