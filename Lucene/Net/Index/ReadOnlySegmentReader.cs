/*
 * Segment reader that refuses every write lock request with NotSupportedException, while still
 * answering deletion queries.
 */
namespace Lucene.Net.Index
{
	using System;
	
	public class ReadOnlySegmentReader:SegmentReader
	{
		
		internal static void  ThrowReadOnly()
		{
			throw new System.NotSupportedException("This IndexReader cannot make any changes to the index (it was opened with readOnly = true)");
		}
		
		override protected internal void  AcquireWriteLock()
		{
			ThrowReadOnly();
		}
		
		public override bool IsDeleted(int n)
		{
			// A null deletedDocs means no deletions, so every document reports false.
			return deletedDocs != null && deletedDocs.Get(n);
		}
	}
}
