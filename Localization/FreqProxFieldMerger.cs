/*
 * Walks one field's buffered postings in sorted term order, reading each term's frequency and
 * optional position streams back out of byte slices.
 */
namespace Localization
{
	using ByteSliceReader = Lucene.Net.Index.ByteSliceReader;
	using DocumentsWriter = Lucene.Net.Index.DocumentsWriter;
	using Number = Lucene.Net.Support.Number;
	
	internal sealed class FreqProxFieldMerger
	{
		internal PerFieldProcessor Owner;
		internal int PostingsCount;
		internal CharBlockPool CharPool;
		internal RawPostingList[] PostingsArray;
		private FreqProxTermsWriter.PostingList currentPosting;
		internal char[] CurrentTextBlock;
		internal int DocId;
		internal int Position;
		internal int Freq;
		/// <summary>
		/// Starts at -1 so the first NextTermPosting call moves to index 0.
		/// </summary>
		private int postingIndex = -1;
		internal ByteSliceReader FreqReader = new ByteSliceReader();
		internal ByteSliceReader ProxReader = new ByteSliceReader();
		
		public FreqProxFieldMerger(PerFieldProcessor owner)
		{
			this.Owner = owner;
			CharPool = owner.State.TermsHashPerThread.CharPool;
			PostingsCount = owner.Postings.NumPostings;
			// Postings are sorted once here; NextTermPosting then reads them in that order.
			PostingsArray = owner.Postings.SortPostings();
		}
		
		internal bool NextTermPosting()
		{
			postingIndex++;
			if (postingIndex == PostingsCount)
				return false;
			
			currentPosting = (FreqProxTermsWriter.PostingList) PostingsArray[postingIndex];
			Position = 0;
			
			// TextStart is split: shifting right by 14 picks the char buffer (16389 gives buffer
			// 1) and the mask keeps the offset inside it.
			CurrentTextBlock = CharPool.Buffers[currentPosting.TextStart >> 14];
			DocId = currentPosting.TextStart & DocumentsWriter.CHAR_BLOCK_MASK;
			
			Owner.Postings.InitReader(FreqReader, currentPosting, 0);
			if (!Owner.Info.omitTermFreqAndPositions)
				Owner.Postings.InitReader(ProxReader, currentPosting, 1);
			
			NextPosition();
			return true;
		}
		
		public bool NextPosition()
		{
			// At the end of the slice the last buffered entry is still pending; it is returned
			// once, then LastDocCode is set to -1 so the next call returns false.
			if (FreqReader.Eof())
			{
				if (currentPosting.LastDocCode != -1)
				{
					Position = currentPosting.LastDocId;
					if (!Owner.OmitTermFreqAndPositions)
						Freq = currentPosting.DocFreq;
					currentPosting.LastDocCode = -1;
					return true;
				}
				return false;
			}
			
			int code = FreqReader.ReadVInt();
			if (Owner.OmitTermFreqAndPositions)
				Position += code;
			else
			{
				// With frequencies kept the low bit flags a frequency of one: code 7 gives delta 3
				// and Freq 1, code 6 gives delta 3 and reads Freq next.
				Position += Number.URShift(code, 1);
				if ((code & 1) != 0)
					Freq = 1;
				else
					Freq = FreqReader.ReadVInt();
			}
			
			return true;
		}
	}
}
