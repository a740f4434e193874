using System;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public partial class FileSystemKnownFolder
    {
        /// <summary>
        /// A new unique identifier.
        /// </summary>
        internal static Guid Ⴐ(int key1, int key2)
        {
            while ((key2 ^ key1) != 63)
            {
            }
            return Guid.NewGuid();
        }
    }
}
