// Stand-in for the Lucene.Net 2.9 search and query-parser API that the program calls (Lucene.Net 2.9
// is not served): it keeps the 2.9 names and hands the work on to Lucene.Net 4.8 (extern alias lucene48).
extern alias lucene48;
using System.Linq;
using L48Search = lucene48::Lucene.Net.Search;

namespace Lucene.Net.Search
{
    /// <summary>A query: it holds the 4.8 query.</summary>
    public abstract class Query
    {
        internal readonly L48Search.Query Inner;

        internal Query(L48Search.Query inner)
        {
            Inner = inner;
        }

        public override string ToString()
        {
            return Inner.ToString();
        }

        // A query built by the query parser.
        internal sealed class Parsed : Query
        {
            public Parsed(L48Search.Query inner)
                : base(inner)
            {
            }
        }
    }

    /// <summary>Matches the documents that hold a term.</summary>
    public class TermQuery : Query
    {
        public TermQuery(Lucene.Net.Index.Term t)
            : base(new L48Search.TermQuery(t.Inner))
        {
        }
    }

    /// <summary>Receives the hits of a search.</summary>
    public abstract class Collector
    {
        internal abstract L48Search.ICollector Inner { get; }
    }

    /// <summary>Keeps the best-scoring hits, best first.</summary>
    public abstract class TopScoreDocCollector : Collector
    {
        private readonly L48Search.TopScoreDocCollector inner;

        private TopScoreDocCollector(L48Search.TopScoreDocCollector inner)
        {
            this.inner = inner;
        }

        internal override L48Search.ICollector Inner
        {
            get { return inner; }
        }

        public static TopScoreDocCollector Create(int numHits, bool docsScoredInOrder)
        {
            return new Created(L48Search.TopScoreDocCollector.Create(numHits, docsScoredInOrder));
        }

        public virtual TopDocs TopDocs()
        {
            return new TopDocs(inner.GetTopDocs());
        }

        private sealed class Created : TopScoreDocCollector
        {
            public Created(L48Search.TopScoreDocCollector inner)
                : base(inner)
            {
            }
        }
    }

    /// <summary>The hits of a search.</summary>
    public class TopDocs
    {
        public int TotalHits { get; private set; }

        public ScoreDoc[] ScoreDocs { get; private set; }

        internal TopDocs(L48Search.TopDocs inner)
        {
            TotalHits = inner.TotalHits;
            ScoreDocs = inner.ScoreDocs.Select(d => new ScoreDoc(d.Doc, d.Score)).ToArray();
        }
    }

    /// <summary>One hit: the document's number in the reader, and its score.</summary>
    public class ScoreDoc
    {
        public int Doc { get; set; }

        public float Score { get; set; }

        public ScoreDoc(int doc, float score)
        {
            Doc = doc;
            Score = score;
        }
    }

    /// <summary>Searches one reader. Closing it leaves the reader open.</summary>
    public class IndexSearcher : System.IDisposable
    {
        private readonly L48Search.IndexSearcher inner;

        public IndexSearcher(Lucene.Net.Index.IndexReader r)
        {
            inner = new L48Search.IndexSearcher(r.Inner);
        }

        public virtual void Search(Query query, Collector results)
        {
            inner.Search(query.Inner, results.Inner);
        }

        /// <summary>The stored fields of document number i.</summary>
        public virtual Lucene.Net.Documents.Document Doc(int i)
        {
            return new Lucene.Net.Documents.Document(inner.Doc(i));
        }

        public virtual void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace Lucene.Net.QueryParsers
{
    /// <summary>Reads the query syntax (terms, "phrases", AND/OR/NOT, +/-, field:term, wildcards) into a Query.</summary>
    public class QueryParser
    {
        private readonly lucene48::Lucene.Net.QueryParsers.Classic.QueryParser inner;

        public QueryParser(Lucene.Net.Util.Version matchVersion, string f, Lucene.Net.Analysis.Analyzer a)
        {
            inner = new lucene48::Lucene.Net.QueryParsers.Classic.QueryParser(Lucene.Net.Analysis.Analyzer.Current, f, a.Inner);
        }

        public virtual Lucene.Net.Search.Query Parse(string query)
        {
            return new Lucene.Net.Search.Query.Parsed(inner.Parse(query));
        }
    }
}
