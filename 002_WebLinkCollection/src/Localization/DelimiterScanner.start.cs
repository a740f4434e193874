namespace Localization
{
	internal partial class DelimiterScanner
	{
		/// <summary> Index of the first occurrence of the delimiter in the text, or -1. </summary>
		internal static int Ⴄ(string text, char delimiter, int key1, int key2)
		{
			while ((key2 ^ key1) != 84) { }
			return text.IndexOf(delimiter);
		}
	}
}
