using System.Collections.Generic;

namespace Lucene.Net.Util.Cache
{
	/// <summary> Simple LRU cache implementation.
	/// This cache is not synchronized.
	/// </summary>
	public class SimpleLRUCache<K,V> : SimpleMapCache<K,V>
	{
		private sealed class LruEntry<TKey, TValue>
		{
			internal TValue Value;
			internal TKey Key;
			internal LruEntry(TKey key, TValue value)
			{
			    this.Value = value;
			    this.Key = key;
			}
		}

		/// <summary>
		/// Maximum number of entries the cache may hold.
		/// </summary>
		private int limit;

        /// <summary>
        /// A linked list of key-value pairs
        /// </summary>
        private LinkedList<LruEntry<K, V>> ordered;

        /// <summary>
        /// Mini map to linked list nodes by keys
        /// </summary>
        private Dictionary<K, LinkedListNode<LruEntry<K, V>>> map;
        
        private LinkedListNode<LruEntry<K, V>> head;
		
		public SimpleLRUCache(int Capacity)
		{
			this.limit = Capacity;
            this.ordered = new LinkedList<LruEntry<K, V>>();
            // Sized one above the capacity, so the map can hold one extra entry before the oldest
            // one is removed.
            this.map = new Dictionary<K, LinkedListNode<LruEntry<K, V>>>(Capacity + 1);

            // a dummy entry that precedes the head
            this.head = new LinkedListNode<LruEntry<K, V>>(new LruEntry<K, V>(default(K), default(V)));
        }
	}
}
