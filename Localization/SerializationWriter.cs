namespace Localization {
    internal abstract class SerializationWriter {
        internal abstract bool ProcessFields(Lucene.Net.Documents.Fieldable[] fields, int count);
        internal abstract void AddField(Lucene.Net.Documents.Fieldable field);
        internal abstract void StartDocument();
        internal abstract void FinishDocument();
        public abstract void Flush();
        protected SerializationWriter() {
        }
        /// <summary>
        /// Returns the unmanaged size of value when key1 XOR key2 equals 12 (for example 4 and 8).
        /// Otherwise it converts value itself to an int, and Convert.ToInt32 throws if value cannot
        /// be converted.
        /// </summary>
        internal static int ComputeSize(object value, int key1, int key2) {
            if ((key2 ^ key1) == 12) {
                return System.Runtime.InteropServices.Marshal.SizeOf(value);
            }
            return System.Convert.ToInt32(value);
        }
        internal static System.Text.StringBuilder AppendValue(System.Text.StringBuilder builder, int value, int key1, int key2) {
            return builder.Append(value);
        }
        internal static void SerializeValue(System.Runtime.Serialization.SerializationInfo info, string name, long value, int key1, int key2) {
            info.AddValue(name, value);
        }
    }
    /// <summary>
    /// CompareTo orders instances by comparing a string taken from each one's FieldInfo, so sorting
    /// a collection of them follows that string.
    /// </summary>
    internal sealed class PerFieldProcessor : ႭႠ, System.IComparable {
        internal ႳႠႷ State;
        internal ႳႭႤ Postings;
        internal Lucene.Net.Index.FieldInfo Info;
        internal Lucene.Net.Index.DocumentsWriter.am DocWriterState;
        internal Lucene.Net.Index.FieldInvertState InvertState;
        internal bool OmitTermFreqAndPositions;
        internal Lucene.Net.Analysis.Tokenattributes.PayloadAttribute Payload;
        internal bool HasPendingPayload;
        /// <summary>
        /// The omit flag copied here from fieldInfo is copied again for each document by
        /// ResetPerDoc.
        /// </summary>
        public PerFieldProcessor(ႳႭႤ postings, ႳႠႷ state, Lucene.Net.Index.FieldInfo fieldInfo) {
            Postings = postings;
            this.State = state;
            Info = fieldInfo;
            DocWriterState = postings.clr;
            InvertState = postings.cls;
            OmitTermFreqAndPositions = fieldInfo.Ⴍ;
        }
        /// <summary>
        /// Returns 1 when the same FieldInfo flag that feeds OmitTermFreqAndPositions is set, and 2
        /// otherwise.
        /// </summary>
        internal override int GetIndexOptions() {
            return Info.Ⴍ ? 1 : 2;
        }
        internal override void Abort() {
        }
        internal override void Reset() {
        }
        /// <summary>
        /// Throws InvalidCastException when other is not a PerFieldProcessor.
        /// </summary>
        public int CompareTo(object other) {
            PerFieldProcessor otherProcessor = (PerFieldProcessor)other;
            return Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.CompareStringsOrdinal(Info.daf, otherProcessor.Info.daf, 304, 283);
        }
        /// <summary>
        /// Recopies the flag and drops the payload attribute so that state from the previous
        /// document does not carry over.
        /// </summary>
        internal void ResetPerDoc() {
            OmitTermFreqAndPositions = Info.Ⴍ;
            Payload = null;
        }
        /// <summary>
        /// Scans only the first count entries and stops at the first indexed one; a count of zero
        /// returns false.
        /// </summary>
        internal override bool HasIndexedFields(Lucene.Net.Documents.Fieldable[] fields, int count) {
            for (int i = 0; i < count; i++) {
                if (fields[i].IsIndexed()) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// When the shared attribute source has no payload attribute, Payload is cleared so that
        /// WritePayload writes no payload bytes.
        /// </summary>
        internal override void SetPayloadAttribute(Lucene.Net.Documents.Fieldable field) {
            if (InvertState.bli.HasAttribute(WebLinkCollection.DragDropHelper.ResolveType(typeof(Lucene.Net.Analysis.Tokenattributes.PayloadAttribute).TypeHandle, 465, 394))) {
                Payload = (Lucene.Net.Analysis.Tokenattributes.PayloadAttribute)InvertState.bli.GetAttribute(WebLinkCollection.DragDropHelper.ResolveType(typeof(Lucene.Net.Analysis.Tokenattributes.PayloadAttribute).TypeHandle, 718, 661));
                return;
            }
            Payload = null;
        }
        /// <summary>
        /// Writes the code to stream 1 shifted left one bit, and the low bit flags that a length
        /// and bytes follow. For example, code 3 with a 4-byte payload writes 7, then 4, then the
        /// bytes; code 3 without a payload writes 6.
        /// </summary>
        internal void WritePayload(ႰႤႤ.ႰႨႰ posting, int proxCode) {
            Lucene.Net.Index.Payload payload = null;
            if (Payload != null) {
                payload = Payload.GetPayload();
            }
            if (payload != null && payload.length > 0) {
                Postings.ႳႰ(1, proxCode << 1 | 1);
                Postings.ႳႰ(1, payload.length);
                Postings.Ⴐ(1, payload.data, payload.offset, payload.length);
                this.HasPendingPayload = true;
            } else {
                Postings.ႳႰ(1, proxCode << 1);
            }
            // Records the current InvertState value so the next occurrence in the same document
            // writes only the difference from it.
            posting.Ⴗ = InvertState.Ⴄ;
        }
        /// <summary>
        /// With the flag set, both slots take the current DocWriterState value and nothing is
        /// written. Otherwise the value is stored shifted left to free the low bit, the counter
        /// starts at 1, and the first code goes through WritePayload.
        /// </summary>
        internal override void StartPosting(ႰႤႰ basePosting) {
            ႰႤႤ.ႰႨႰ posting = (ႰႤႤ.ႰႨႰ)basePosting;
            posting.Ⴐ = DocWriterState.Ⴐ;
            if (OmitTermFreqAndPositions) {
                posting.Ⴓ = DocWriterState.Ⴐ;
                return;
            }
            posting.Ⴓ = DocWriterState.Ⴐ << 1;
            posting.Ⴄ = 1;
            WritePayload(posting, InvertState.Ⴄ);
        }
        internal override void AddPosition(ႰႤႰ basePosting) {
            ႰႤႤ.ႰႨႰ posting = (ႰႤႤ.ႰႨႰ)basePosting;
            // With the flag set, nothing goes to stream 1. When DocWriterState.Ⴐ has changed, the
            // pending value is flushed to stream 0 and replaced by the difference.
            if (OmitTermFreqAndPositions) {
                if (DocWriterState.Ⴐ == posting.Ⴐ) {
                    return;
                } else {
                    Postings.ႳႰ(0, posting.Ⴓ);
                    posting.Ⴓ = DocWriterState.Ⴐ - posting.Ⴐ;
                }
                posting.Ⴐ = DocWriterState.Ⴐ;
                return;
            }
            // If the stored value is unchanged, the counter grows and the code is written relative
            // to the last recorded value; for example, 10 after 7 writes 3.
            if (DocWriterState.Ⴐ == posting.Ⴐ) {
                posting.Ⴄ++;
                WritePayload(posting, InvertState.Ⴄ - posting.Ⴗ);
                return;
            }
            int delta = DocWriterState.Ⴐ - posting.Ⴐ;
            // A count of 1 is folded into the low bit instead of being written separately. For
            // example, a pending value of 8 with count 1 writes 9, while count 3 writes 8 and then
            // 3.
            if (1 == posting.Ⴄ) {
                Postings.ႳႰ(0, posting.Ⴓ | 1);
            } else {
                Postings.ႳႰ(0, posting.Ⴓ);
                Postings.ႳႰ(0, posting.Ⴄ);
            }
            posting.Ⴄ = 1;
            // The difference is stored shifted left so that the next flush can set its low bit.
            posting.Ⴓ = delta << 1;
            posting.Ⴐ = DocWriterState.Ⴐ;
            WritePayload(posting, InvertState.Ⴄ);
        }
        /// <summary>
        /// Wraps Version.TryParse, which overwrites version and sets it to null when text does not
        /// parse.
        /// </summary>
        internal static bool TryParseVersion(string text, ref System.Version version, int key1, int key2) {
            return System.Version.TryParse(text, out version);
        }
        /// <summary>
        /// An index outside the array's range throws ArgumentOutOfRangeException.
        /// </summary>
        internal static bool GetBit(System.Collections.BitArray bits, int index, int key1, int key2) {
            return bits[index];
        }
    }
}
