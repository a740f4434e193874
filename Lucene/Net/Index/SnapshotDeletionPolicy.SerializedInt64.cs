using System.Runtime.Serialization;

namespace Lucene.Net.Index
{
    public partial class SnapshotDeletionPolicy
    {
        /// <summary>
        /// The 64-bit value stored under the name.
        /// </summary>
        internal static long Ⴓ(SerializationInfo info, string name, int key1, int key2)
        {
            while ((key2 ^ key1) != 14)
            {
            }
            return info.GetInt64(name);
        }
    }
}
