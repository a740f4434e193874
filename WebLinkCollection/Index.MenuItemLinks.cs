using DevExpress.XtraBars;

namespace WebLinkCollection
{
    public partial class Index
    {
        /// <summary> The item links of the popup menu. </summary>
        internal static BarItemLinkCollection GetItemLinks(PopupMenu menu, int key1, int key2)
        {
            while ((key2 ^ key1) != 13)
            {
            }
            return menu.ItemLinks;
        }
    }
}
