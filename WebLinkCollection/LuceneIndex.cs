using System;
using CALVETO.Framework;
using Lucene.Net.Analysis;
using Lucene.Net.Index;
using Lucene.Net.Store;

namespace WebLinkCollection
{
    /// <summary>
    /// The full-text index of one language: the sub-folder named after the language inside the
    /// given folder, opened with that language's analyzer (LuceneController.CreateAnalyzer). An empty
    /// index is created there when there is none, so it can be read at once.
    /// </summary>
    public class LuceneIndex : IDisposable
    {
        private bool disposed;

        public LuceneIndex(ShellPathInfo folder, string language)
        {
            this.Language = language;
            string path = folder.Combine(language).Path;
            this.IndexDirectory = FSDirectory.Open(System.IO.Directory.CreateDirectory(path));
            try
            {
                this.IndexAnalyzer = LuceneController.CreateAnalyzer(language);
                if (!IndexReader.IndexExists(this.IndexDirectory))
                {
                    using (IndexWriter writer = CreateWriter(true))
                    {
                        writer.Commit();
                    }
                }
            }
            catch
            {
                this.Dispose();
                throw;
            }
        }

        /// <summary>The language the index is for; it names the index's folder.</summary>
        public string Language { get; private set; }

        public Directory IndexDirectory { get; private set; }

        /// <summary>The analyzer that documents and queries of this language go through.</summary>
        public Analyzer IndexAnalyzer { get; private set; }

        /// <summary>A writer that adds to the index; the caller commits and closes it.</summary>
        public IndexWriter GetIndexWriter()
        {
            if (disposed)
                throw new ObjectDisposedException(GetType().Name);
            return CreateWriter(false);
        }

        private IndexWriter CreateWriter(bool create)
        {
            return new IndexWriter(IndexDirectory, IndexAnalyzer, create, new KeepOnlyLastCommitDeletionPolicy(), IndexWriter.MaxFieldLength.UNLIMITED);
        }

        /// <summary>Closes the directory and the analyzer. Later calls do nothing.</summary>
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            if (IndexAnalyzer != null)
                IndexAnalyzer.Close();
            if (IndexDirectory != null)
                IndexDirectory.Close();
        }
    }
}
