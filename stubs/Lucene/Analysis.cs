// Stand-in for the Lucene.Net 2.9 analysis API that the program calls (Lucene.Net 2.9 is not served):
// it keeps the 2.9 names and hands the work on to Lucene.Net 4.8 (extern alias lucene48).
extern alias lucene48;
using L48 = lucene48::Lucene.Net.Util.LuceneVersion;

namespace Lucene.Net.Util
{
    /// <summary>The 2.9 match-version constant the program passes; 4.8 is asked for its own current behaviour.</summary>
    public enum Version
    {
        LUCENE_29
    }
}

namespace Lucene.Net.Analysis
{
    /// <summary>An analyzer: it holds the 4.8 analyzer that does the work.</summary>
    public abstract class Analyzer : System.IDisposable
    {
        internal readonly lucene48::Lucene.Net.Analysis.Analyzer Inner;

        protected Analyzer(object inner)
        {
            Inner = (lucene48::Lucene.Net.Analysis.Analyzer)inner;
        }

        public virtual void Close()
        {
            Inner.Dispose();
        }

        public virtual void Dispose()
        {
            Close();
        }

        internal const L48 Current = L48.LUCENE_48;
    }
}

namespace Lucene.Net.Analysis.Standard
{
    /// <summary>Grammar-based tokenizer, lower case and English stop words (4.8's StandardAnalyzer).</summary>
    public class StandardAnalyzer : Lucene.Net.Analysis.Analyzer
    {
        public StandardAnalyzer(Lucene.Net.Util.Version matchVersion)
            : base(new lucene48::Lucene.Net.Analysis.Standard.StandardAnalyzer(Current))
        {
        }
    }
}

namespace Lucene.Net.Analysis.Ru
{
    /// <summary>Russian letters, lower case, Russian stop words and stemming (4.8's RussianAnalyzer).</summary>
    public class RussianAnalyzer : Lucene.Net.Analysis.Analyzer
    {
        public RussianAnalyzer()
            : base(new lucene48::Lucene.Net.Analysis.Ru.RussianAnalyzer(Current))
        {
        }
    }
}
