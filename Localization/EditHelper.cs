using DevExpress.XtraBars;

namespace Localization
{
    internal static class EditHelper
    {
        /// <summary>
        /// Adds a link to the bar item at the end of the links and returns it. Ungated: its callers
        /// nest another keyed call in its arguments.
        /// </summary>
        internal static BarItemLink AddItemLink(BarItemLinkCollection links, BarItem item, int key1, int key2)
        {
            return links.Add(item);
        }
    }
}
