using DevExpress.XtraBars;

namespace Lucene.Net.Search
{
    public partial class Searcher
    {
        /// <summary> True for null, empty and whitespace-only text. </summary>
        internal static bool IsBlank(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 10)
            {
            }
            return string.IsNullOrWhiteSpace(text);
        }

        /// <summary>
        /// Adds the handler to the bar item's ItemClick event. (MainForm3 calls it through
        /// IndexSearcher, a subclass of Searcher in Lucene 2.9; the stand-in's IndexSearcher is the
        /// library class, so the call names Searcher.)
        /// </summary>
        internal static void AddItemClick(BarItem item, ItemClickEventHandler handler, int key1, int key2)
        {
            while ((key2 ^ key1) != 74)
            {
            }
            item.ItemClick += handler;
        }
    }
}
