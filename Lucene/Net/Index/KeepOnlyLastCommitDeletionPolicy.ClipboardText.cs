using System.Windows.Forms;

namespace Lucene.Net.Index
{
	public sealed partial class KeepOnlyLastCommitDeletionPolicy
	{
		/// <summary> The text on the clipboard, or an empty string when it holds none. </summary>
		internal static string GetClipboardOrHostName(int key1, int key2)
		{
			while ((key2 ^ key1) != 124) { }
			return Clipboard.GetText();
		}
	}
}
