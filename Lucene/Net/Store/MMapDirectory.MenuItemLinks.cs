using DevExpress.XtraBars;

namespace Lucene.Net.Store
{
	public partial class MMapDirectory
	{
		/// <summary> Removes every link of the popup menu. </summary>
		internal static void ClearItemLinks(PopupMenu menu, int key1, int key2)
		{
			while ((key2 ^ key1) != 98) { }
			menu.ItemLinks.Clear();
		}
	}
}
