namespace Localization
{
	internal partial class DelimiterScanner
	{
		/// <summary>
		/// Position of the first occurrence of the delimiter in the text, counted from 1, or 0 when
		/// there is none. Its caller (ShellPathLoader.LoadPaths) takes a language tag by the hyphen
		/// at position 3 or 4, after a two- or three-letter language: "ru-RU", "haw-US".
		/// </summary>
		internal static int Ⴄ(string text, char delimiter, int key1, int key2)
		{
			while ((key2 ^ key1) != 84) { }
			return text.IndexOf(delimiter) + 1;
		}
	}
}
