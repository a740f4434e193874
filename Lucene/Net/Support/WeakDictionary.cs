/*
 * Exposes a generic IDictionary<K, V> over a WeakHashTable held in Inner. Adds, lookups, removals,
 * Clear, Count and IsReadOnly are forwarded to it, and stored objects are cast back to V on read.
 * Members that take KeyValuePair items, Values, TryGetValue and the non-generic enumerator throw
 * NotSupportedException. The generic enumerator copies the keys into an array once, when it is
 * created, then reads each value through the indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lucene.Net.Support
{
    ///<summary>
    ///Uses a dictionary with weak references
    ///</summary>
    public class WeakDictionary<K, V> : IDictionary<K, V>
    {
        /// <summary>
        /// Stores keys and values as objects; every typed member on this class reads or writes
        /// through it.
        /// </summary>
        WeakHashTable Inner = new WeakHashTable();

        #region IDictionary<K,V> Members

        public void Add(K key, V value)
        {
            Inner.Add(key, value);
        }

        public bool ContainsKey(K key)
        {
            return Inner.Contains(key);
        }

        public ICollection<K> Keys
        {
            get 
            {
                // The ArrayList cast only supplies the count that sizes the array Inner.Keys is
                // copied into. That array is returned as is, and the enumerator relies on this by
                // casting it back to K[].
                ArrayList array = (ArrayList)Inner.Keys;
                K[] arr = new K[array.Count];

                Inner.Keys.CopyTo(arr, 0);

                return arr;
            }
        }

        public bool Remove(K key)
        {
            // Checks presence first so the result reports whether the key existed; removing an
            // absent key returns false and does not touch Inner.
            bool contained = Inner.Contains(key);
            if (contained)
            {
                Inner.Remove(key);
            }
            return contained;
        }

        public bool TryGetValue(K key, out V value)
        {
            throw new NotSupportedException();
        }

        public ICollection<V> Values
        {
            get { throw new NotSupportedException(); }
        }

        public V this[K key]
        {
            get
            {
                return (V) Inner[key];
            }
            set
            {
                Inner[key] = value;
            }
        }

        #endregion

        #region ICollection<KeyValuePair<K,V>> Members

        public void Add(KeyValuePair<K, V> item)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            Inner.Clear();
        }

        public bool Contains(KeyValuePair<K, V> item)
        {
            throw new NotSupportedException();
        }

        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public int Count
        {
            get { return Inner.Count; }
        }

        public bool IsReadOnly
        {
            get { return Inner.IsReadOnly; }
        }

        public bool Remove(KeyValuePair<K, V> item)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IEnumerable<KeyValuePair<K,V>> Members

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            return new Enumerator(this);
        }

        sealed class Enumerator : IEnumerator<KeyValuePair<K, V>>
        {
            K[] Keys;
            /// <summary>
            /// Starts at -1 so the first MoveNext moves to index 0 before Current is read.
            /// </summary>
            int i = -1;
            WeakDictionary<K, V> Outer;
            
            public Enumerator(WeakDictionary<K, V> Outer)
            {
                Keys = (K[])Outer.Keys;
                this.Outer = Outer;
            }

            #region IEnumerator<KeyValuePair<K,V>> Members

            public KeyValuePair<K, V> Current
            {
                get 
                {
                    // The value is looked up in the dictionary at each read of Current, so it is
                    // not part of the key snapshot.
                    return new KeyValuePair<K,V>(Keys[i], Outer[Keys[i]]);
                }
            }

            public bool MoveNext()
            {
                // With three keys, the first three calls move i to 0, 1 and 2 and return true; the
                // fourth finds 2 < 2 false and returns false without moving i.
                if (i < Keys.Length - 1)
                {
                    i++;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            #endregion

            #region IDisposable Members

            public void Dispose()
            {

            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get { throw new NotSupportedException(); }
            }
            

            #endregion
        }


        #endregion

        #region IEnumerable Members


        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
