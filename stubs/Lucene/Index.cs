// Stand-in for the Lucene.Net 2.9 index API that the program calls (Lucene.Net 2.9 is not served):
// it keeps the 2.9 names and hands the work on to Lucene.Net 4.8 (extern alias lucene48).
extern alias lucene48;
using System.Collections.Generic;
using System.Linq;
using L48Index = lucene48::Lucene.Net.Index;
using L48Version = lucene48::Lucene.Net.Util.LuceneVersion;

namespace Lucene.Net.Index
{
    /// <summary>A word of a field: what a TermQuery looks for.</summary>
    public sealed class Term
    {
        internal readonly L48Index.Term Inner;

        public Term(string fld, string txt)
        {
            Inner = new L48Index.Term(fld, txt);
        }

        public override string ToString()
        {
            return Inner.ToString();
        }
    }

    /// <summary>
    /// A point-in-time view of an index. Opened with readOnly = false it may delete documents by
    /// number: as in 2.9, the first deletion takes the index's write lock (4.8 deletes through a
    /// writer, which this reader then holds until it is closed) and fails when the index has
    /// changed since the reader was opened; Commit writes the deletions, and closing commits what
    /// is pending.
    /// </summary>
    public class IndexReader : System.IDisposable
    {
        internal readonly L48Index.DirectoryReader Inner;
        private readonly Lucene.Net.Store.Directory directory;
        private L48Index.IndexWriter writer;
        private L48Index.DirectoryReader writerReader;
        private bool closed;

        private IndexReader(L48Index.DirectoryReader inner, Lucene.Net.Store.Directory directory)
        {
            Inner = inner;
            this.directory = directory;
        }

        public static IndexReader Open(Lucene.Net.Store.Directory directory, bool readOnly)
        {
            return new IndexReader(L48Index.DirectoryReader.Open(directory.Inner), readOnly ? null : directory);
        }

        /// <summary>True if the directory holds an index.</summary>
        public static bool IndexExists(Lucene.Net.Store.Directory directory)
        {
            return L48Index.DirectoryReader.IndexExists(directory.Inner);
        }

        public virtual void DeleteDocument(int docNum)
        {
            if (closed)
                throw new System.ObjectDisposedException(GetType().Name, "this IndexReader is closed");
            if (directory == null)
                throw new System.NotSupportedException("This IndexReader cannot make any changes to the index (it was opened with readOnly = true)");
            if (writer == null)
            {
                var config = new L48Index.IndexWriterConfig(L48Version.LUCENE_48, new lucene48::Lucene.Net.Analysis.Core.KeywordAnalyzer());
                config.OpenMode = L48Index.OpenMode.APPEND;
                var opened = new L48Index.IndexWriter(directory.Inner, config);
                if (!Inner.IsCurrent())
                {
                    opened.Dispose();
                    throw new System.InvalidOperationException("the index has changed since this IndexReader was opened");
                }
                writer = opened;
                writerReader = L48Index.DirectoryReader.Open(writer, true);
            }
            if (!writer.TryDeleteDocument(writerReader, docNum))
                throw new System.InvalidOperationException("document " + docNum + " could not be deleted");
        }

        public virtual void Commit()
        {
            if (writer != null)
                writer.Commit();
        }

        public virtual void Close()
        {
            if (closed)
                return;
            closed = true;
            try
            {
                Inner.Dispose();
                if (writerReader != null)
                    writerReader.Dispose();
            }
            finally
            {
                if (writer != null)
                    writer.Dispose();
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>A commit point of an index, as a deletion policy sees it.</summary>
    public abstract class IndexCommit
    {
        /// <summary>Deletes this commit point (once the policy returns).</summary>
        public abstract void Delete();
    }

    /// <summary>Decides which commit points of an index are kept.</summary>
    public interface IndexDeletionPolicy
    {
        void OnInit(IList<IndexCommit> commits);

        void OnCommit(IList<IndexCommit> commits);
    }

    /// <summary>Adds documents to an index (and creates it).</summary>
    public class IndexWriter : System.IDisposable
    {
        /// <summary>2.9's cap on the terms indexed per field; 4.8 indexes them all.</summary>
        public sealed class MaxFieldLength
        {
            public static readonly MaxFieldLength UNLIMITED = new MaxFieldLength();

            private MaxFieldLength()
            {
            }
        }

        private readonly L48Index.IndexWriter inner;
        private bool closed;

        public IndexWriter(Lucene.Net.Store.Directory d, Lucene.Net.Analysis.Analyzer a, bool create, MaxFieldLength mfl)
            : this(d, a, create, null, mfl)
        {
        }

        public IndexWriter(Lucene.Net.Store.Directory d, Lucene.Net.Analysis.Analyzer a, bool create, IndexDeletionPolicy deletionPolicy, MaxFieldLength mfl)
        {
            var config = new L48Index.IndexWriterConfig(L48Version.LUCENE_48, a.Inner);
            config.OpenMode = create ? L48Index.OpenMode.CREATE : L48Index.OpenMode.APPEND;
            if (deletionPolicy != null)
                config.IndexDeletionPolicy = new DeletionPolicyAdapter(deletionPolicy);
            inner = new L48Index.IndexWriter(d.Inner, config);
        }

        public virtual void AddDocument(Lucene.Net.Documents.Document doc)
        {
            inner.AddDocument(doc.Inner);
        }

        public void Commit()
        {
            inner.Commit();
        }

        /// <summary>Merges the index down to one segment.</summary>
        public virtual void Optimize()
        {
            inner.ForceMerge(1);
        }

        /// <summary>Commits and closes; later calls do nothing.</summary>
        public virtual void Close()
        {
            if (closed)
                return;
            closed = true;
            inner.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        // Lets a 2.9-style policy decide over 4.8's commit points.
        private sealed class DeletionPolicyAdapter : L48Index.IndexDeletionPolicy
        {
            private readonly IndexDeletionPolicy policy;

            public DeletionPolicyAdapter(IndexDeletionPolicy policy)
            {
                this.policy = policy;
            }

            public override void OnInit<T>(IList<T> commits)
            {
                policy.OnInit(Wrap(commits));
            }

            public override void OnCommit<T>(IList<T> commits)
            {
                policy.OnCommit(Wrap(commits));
            }

            private static IList<IndexCommit> Wrap<T>(IList<T> commits) where T : L48Index.IndexCommit
            {
                return commits.Select(c => (IndexCommit)new CommitAdapter(c)).ToList();
            }
        }

        private sealed class CommitAdapter : IndexCommit
        {
            private readonly L48Index.IndexCommit commit;

            public CommitAdapter(L48Index.IndexCommit commit)
            {
                this.commit = commit;
            }

            public override void Delete()
            {
                commit.Delete();
            }
        }
    }
}
