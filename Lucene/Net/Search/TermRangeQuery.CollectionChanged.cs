namespace Lucene.Net.Search
{
	/// <summary>
	/// Host of obfuscation proxies (the name comes from Lucene; nothing here is Lucene's query).
	/// </summary>
	internal partial class TermRangeQuery
	{
		/// <summary>
		/// Raises a collection-changed event: the handler is called with the sender and the arguments.
		/// </summary>
		internal static void Ⴐ(System.Collections.Specialized.NotifyCollectionChangedEventHandler handler, object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e, int key1, int key2)
		{
			while ((key2 ^ key1) != 38) { }
			handler.Invoke(sender, e);
		}
	}
}
