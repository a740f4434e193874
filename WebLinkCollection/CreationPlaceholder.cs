using System;

namespace WebLinkCollection
{
    internal static class CreationPlaceholder
    {
        /// <summary>
        /// The time the given number of seconds after <paramref name="time"/>.
        /// </summary>
        internal static DateTime Ⴀ(ref DateTime time, double seconds, int key1, int key2)
        {
            while ((key2 ^ key1) != 80)
            {
            }
            return time.AddSeconds(seconds);
        }
    }
}
