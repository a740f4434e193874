using DevExpress.XtraBars;

namespace Lucene.Net.Search
{
    public partial class FieldComparatorSource
    {
        /// <summary>
        /// The object kept in the bar item's Tag. Ungated: its caller nests another keyed call in
        /// its arguments.
        /// </summary>
        internal static object GetTag(BarItem item, int key1, int key2)
        {
            return item.Tag;
        }
    }
}
