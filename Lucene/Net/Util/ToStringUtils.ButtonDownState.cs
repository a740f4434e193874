using DevExpress.XtraBars;

namespace Lucene.Net.Util
{
	public partial class ToStringUtils
	{
		/// <summary>
		/// Sets the pressed state of a check-style bar button (MainForm3's pending-entry toggle,
		/// whose ItemClick flips the state this shows).
		/// </summary>
		internal static void SetItemEnabled(BarButtonItem item, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 40) { }
			item.Down = value;
		}
	}
}
