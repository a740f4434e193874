using System.IO;

namespace WebLinkCollection
{
    internal static class StreamHelper2
    {
        /// <summary>
        /// Cuts the stream off at its current position (drops what an earlier, longer content left
        /// behind).
        /// </summary>
        internal static void Ⴗ(Stream stream, int key1, int key2)
        {
            while ((key2 ^ key1) != 113)
            {
            }
            stream.SetLength(stream.Position);
        }
    }
}
