// Stand-in for the Lucene.Net 2.9 store API that the program calls (Lucene.Net 2.9 is not served):
// it keeps the 2.9 names and hands the work on to Lucene.Net 4.8 (extern alias lucene48).
extern alias lucene48;

namespace Lucene.Net.Store
{
    /// <summary>A place that holds an index: it holds the 4.8 directory.</summary>
    public abstract class Directory : System.IDisposable
    {
        internal readonly lucene48::Lucene.Net.Store.Directory Inner;

        internal Directory(lucene48::Lucene.Net.Store.Directory inner)
        {
            Inner = inner;
        }

        public virtual void Close()
        {
            Inner.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        public override string ToString()
        {
            return Inner.ToString();
        }
    }

    /// <summary>An index in a folder of the file system.</summary>
    public class FSDirectory : Directory
    {
        private FSDirectory(lucene48::Lucene.Net.Store.FSDirectory inner)
            : base(inner)
        {
        }

        public static FSDirectory Open(System.IO.DirectoryInfo path)
        {
            return new FSDirectory(lucene48::Lucene.Net.Store.FSDirectory.Open(path));
        }
    }
}
