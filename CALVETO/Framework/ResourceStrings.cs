using System.IO;

namespace CALVETO.Framework
{
    internal static class ResourceStrings
    {
        internal static void WriteBytes(Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            ComponentAccessors.WriteStreamBytes(stream, buffer, offset, count, 0, 45);
        }

        internal static bool IsValidKey(string value, string current, int key1, int key2)
        {
            while ((key2 ^ key1) != 3)
            {
            }
            return value != current;
        }
    }
}
