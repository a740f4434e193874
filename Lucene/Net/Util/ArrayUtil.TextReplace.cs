namespace Lucene.Net.Util
{
	public partial class ArrayUtil
	{
		/// <summary>
		/// The text with every oldValue replaced by newValue. Ungated: its callers nest one call in
		/// another's arguments.
		/// </summary>
		internal static string ReplaceText(string text, string oldValue, string newValue, int key1, int key2)
		{
			return text.Replace(oldValue, newValue);
		}
	}
}
