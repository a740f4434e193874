using System.Diagnostics;
using DevExpress.XtraBars;

namespace Lucene.Net.Search.Spans
{
    public partial class NearSpansOrdered
    {
        /// <summary> Keeps the object in the bar item's Tag. </summary>
        internal static void SetTag(BarItem item, object tag, int key1, int key2)
        {
            while ((key2 ^ key1) != 113)
            {
            }
            item.Tag = tag;
        }

        /// <summary> The name of this program's process. </summary>
        internal static string GetSource(int key1, int key2)
        {
            while ((key2 ^ key1) != 99)
            {
            }
            using (Process process = Process.GetCurrentProcess())
                return process.ProcessName;
        }
    }
}
