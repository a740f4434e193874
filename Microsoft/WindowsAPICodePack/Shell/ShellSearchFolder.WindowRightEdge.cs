namespace Microsoft.WindowsAPICodePack.Shell
{
	public partial class ShellSearchFolder
	{
		/// <summary>
		/// The x coordinate of the window's right edge, where the side window is glued on.
		/// </summary>
		internal static int Ⴐ(System.Windows.Forms.Control window, int key1, int key2)
		{
			while ((key2 ^ key1) != 112) { }
			return window.Right;
		}
	}
}
