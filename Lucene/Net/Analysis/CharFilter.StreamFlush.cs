using System.IO;

namespace Lucene.Net.Analysis
{
    public partial class CharFilter
    {
        /// <summary>
        /// Writes what the stream buffers through to its target.
        /// </summary>
        internal static void Ⴐ(Stream stream, int key1, int key2)
        {
            while ((key2 ^ key1) != 80)
            {
            }
            stream.Flush();
        }
    }
}
