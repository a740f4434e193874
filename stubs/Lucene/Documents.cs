// Stand-in for the Lucene.Net 2.9 document API that the program calls (Lucene.Net 2.9 is not served):
// it keeps the 2.9 names and hands the work on to Lucene.Net 4.8 (extern alias lucene48).
extern alias lucene48;
using L48Doc = lucene48::Lucene.Net.Documents;

namespace Lucene.Net.Documents
{
    /// <summary>A named value of a document, with 2.9's store / index / term-vector choices.</summary>
    public sealed class Field
    {
        public enum Store { YES, NO }

        public enum Index { NO, ANALYZED, NOT_ANALYZED, NOT_ANALYZED_NO_NORMS, ANALYZED_NO_NORMS }

        public enum TermVector { NO, YES, WITH_POSITIONS, WITH_OFFSETS, WITH_POSITIONS_OFFSETS }

        private readonly string name;
        private readonly string value;
        internal readonly L48Doc.Field Inner;

        public Field(string name, string value, Store store, Index index, TermVector termVector)
        {
            if (name == null) throw new System.ArgumentNullException("name");
            if (value == null) throw new System.ArgumentNullException("value");
            if (index == Index.NO && store == Store.NO)
                throw new System.ArgumentException("it doesn't make sense to have a field that is neither indexed nor stored");
            if (index == Index.NO && termVector != TermVector.NO)
                throw new System.ArgumentException("cannot store term vector information for a field that is not indexed");
            this.name = name;
            this.value = value;
            var type = new L48Doc.FieldType();
            type.IsStored = store == Store.YES;
            type.IsIndexed = index != Index.NO;
            type.IsTokenized = index == Index.ANALYZED || index == Index.ANALYZED_NO_NORMS;
            type.OmitNorms = index == Index.NOT_ANALYZED_NO_NORMS || index == Index.ANALYZED_NO_NORMS;
            type.StoreTermVectors = termVector != TermVector.NO;
            type.StoreTermVectorPositions = termVector == TermVector.WITH_POSITIONS || termVector == TermVector.WITH_POSITIONS_OFFSETS;
            type.StoreTermVectorOffsets = termVector == TermVector.WITH_OFFSETS || termVector == TermVector.WITH_POSITIONS_OFFSETS;
            type.Freeze();
            Inner = new L48Doc.Field(name, value, type);
        }

        // A stored field read back from an index.
        private Field(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        internal static Field FromStored(lucene48::Lucene.Net.Index.IIndexableField stored)
        {
            return stored == null ? null : new Field(stored.Name, stored.GetStringValue());
        }

        public string StringValue()
        {
            return value;
        }

        public override string ToString()
        {
            return name + ":" + value;
        }
    }

    /// <summary>A set of fields: what is added to an index and what a search hands back.</summary>
    public sealed class Document
    {
        internal readonly L48Doc.Document Inner;

        public Document()
        {
            Inner = new L48Doc.Document();
        }

        internal Document(L48Doc.Document inner)
        {
            Inner = inner;
        }

        public void Add(Field field)
        {
            if (field.Inner == null)
                throw new System.ArgumentException("a field read back from an index cannot be added again");
            Inner.Add(field.Inner);
        }

        /// <summary>The first field of that name, or null.</summary>
        public Field GetField(string name)
        {
            return Field.FromStored(Inner.GetField(name));
        }

        public override string ToString()
        {
            return Inner.ToString();
        }
    }
}
