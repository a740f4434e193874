namespace Lucene.Net.Search
{
	internal sealed partial class AnonymousClassIntParser
	{
		/// <summary>
		/// Lower-cases a command-line word (invariant culture) so that option names match
		/// whatever case they were typed in.
		/// </summary>
		internal static string Ⴄ(string text, int key1, int key2)
		{
			while ((key2 ^ key1) != 95) { }
			return text.ToLowerInvariant();
		}
	}
}
