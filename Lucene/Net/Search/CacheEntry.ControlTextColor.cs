namespace Lucene.Net.Search
{
	public partial class CacheEntry
	{
		/// <summary>
		/// Text colour of the About box's version caption. The original colour is not known; this
		/// is the system's control text colour.
		/// </summary>
		internal static System.Drawing.Color Ⴐ(int key1, int key2)
		{
			while ((key2 ^ key1) != 46) { }
			return System.Drawing.SystemColors.ControlText;
		}
	}
}
