namespace Lucene.Net.Index
{
	public sealed partial class KeepOnlyLastCommitDeletionPolicy
	{
		/// <summary>
		/// The collection file of the index item.
		/// </summary>
		internal static CALVETO.Framework.ShellPathInfo GetItemFile(WebLinkCollection.IndexItem item, int key1, int key2)
		{
			while ((key2 ^ key1) != 43)
			{
			}
			return item.File;
		}
	}
}
