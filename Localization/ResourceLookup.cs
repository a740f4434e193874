namespace Localization
{
	internal static class ResourceLookup
	{
		/// <summary> The see-through colour that SplashWaitForm's panel takes, so the form's skin shows. </summary>
		internal static System.Drawing.Color Ⴓ(int key1, int key2)
		{
			while ((key2 ^ key1) != 102) { }
			return System.Drawing.Color.Transparent;
		}
	}
}
