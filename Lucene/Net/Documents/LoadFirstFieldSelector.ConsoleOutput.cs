namespace Lucene.Net.Documents
{
	public partial class LoadFirstFieldSelector
	{
		/// <summary>
		/// Writes the first substitution value of an opened link to the standard output, where a
		/// caller that started the program can read it.
		/// </summary>
		internal static void ApplyFirstSubstitution(string value, int key1, int key2)
		{
			while ((key2 ^ key1) != 72) { }
			System.Console.Out.WriteLine(value);
		}
	}
}
