using System;

namespace WebLinkCollection
{
    public partial class PageHeaderForm
    {
        /// <summary>
        /// True when <paramref name="later"/> lies after <paramref name="time"/>.
        /// </summary>
        internal static bool IsAfter(DateTime time, DateTime later, int key1, int key2)
        {
            while ((key2 ^ key1) != 38)
            {
            }
            return later > time;
        }
    }
}
