namespace Lucene.Net.Index
{
	public sealed partial class KeepOnlyLastCommitDeletionPolicy
	{
		/// <summary>
		/// Compares two strings by value. XOR 44 answers whether they differ (a setter changes its
		/// field only then), 45 whether they are equal; the loop never ends for any other pair.
		/// </summary>
		internal static bool MatchStrings(string first, string second, int key1, int key2)
		{
			for (;;)
			{
				int key = key2 ^ key1;
				if (key == 44)
				{
					return first != second;
				}
				if (key == 45)
				{
					return first == second;
				}
			}
		}

		/// <summary>
		/// The two delegates combined into one invocation list (either may be null).
		/// </summary>
		internal static System.Delegate CombineDelegates(System.Delegate first, System.Delegate second, int key1, int key2)
		{
			while ((key2 ^ key1) != 43) { }
			return System.Delegate.Combine(first, second);
		}
	}
}
