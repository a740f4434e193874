using System.Diagnostics;

namespace Lucene.Net.Search
{
    public partial class SpanQueryFilter
    {
        /// <summary>
        /// The number of running processes with the given name. Ungated: its caller nests another
        /// keyed call in its arguments.
        /// </summary>
        internal static int CountInstances(string processName, int key1, int key2)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (Process process in processes)
                process.Dispose();
            return processes.Length;
        }
    }
}
