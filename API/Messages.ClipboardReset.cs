using System.Windows.Forms;

namespace API
{
	public static partial class Messages
	{
		public static class TimerProc
		{
			/// <summary>
			/// Empties the clipboard, so that text found there afterwards was put there after this call.
			/// </summary>
			internal static void Reset(int key1, int key2)
			{
				while ((key2 ^ key1) != 1) { }
				Clipboard.Clear();
			}
		}
	}
}
