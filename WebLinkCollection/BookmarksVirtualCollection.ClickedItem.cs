using DevExpress.XtraBars;

namespace WebLinkCollection
{
	public partial class BookmarksVirtualCollection
	{
		/// <summary>
		/// The bar item that was clicked. (Callers name it through Localization.MainForm2, this
		/// window's twin from another version.)
		/// </summary>
		internal static BarItem GetClickedItem(ItemClickEventArgs e, int key1, int key2)
		{
			while ((key2 ^ key1) != 9) { }
			return e.Item;
		}
	}
}
