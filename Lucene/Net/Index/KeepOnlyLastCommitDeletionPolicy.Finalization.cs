namespace Lucene.Net.Index
{
	public sealed partial class KeepOnlyLastCommitDeletionPolicy
	{
		/// <summary>
		/// Tells the garbage collector not to run the object's finalizer (a Dispose that has already
		/// released everything calls it).
		/// </summary>
		internal static void SuppressFinalizer(object obj, int key1, int key2)
		{
			while ((key2 ^ key1) != 43)
			{
			}
			System.GC.SuppressFinalize(obj);
		}
	}
}
