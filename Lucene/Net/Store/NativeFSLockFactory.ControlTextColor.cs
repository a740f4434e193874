namespace Lucene.Net.Store
{
	public partial class NativeFSLockFactory
	{
		/// <summary>
		/// Text colour of the About box's licence caption. The original colour is not known; this
		/// is the system's control text colour.
		/// </summary>
		internal static System.Drawing.Color Ⴐ(int key1, int key2)
		{
			while ((key2 ^ key1) != 78) { }
			return System.Drawing.SystemColors.ControlText;
		}
	}
}
