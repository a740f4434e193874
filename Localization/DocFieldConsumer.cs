/*
 * Abstract contract for a field-level consumer that makes per-thread objects, flushes or aborts
 * them and tracks document boundaries.
 */
namespace Localization
{
	using System.Collections.Generic;
	
	internal abstract class DocFieldConsumer
	{
		public abstract DelimiterScanner CreatePerField(DocumentsWriterThreadState threadState);
		
		public abstract void  Flush(IDictionary<DelimiterScanner, DelimiterScanner> threads, SegmentWriteState state);
		
		public abstract void  StartDocument(SegmentWriteState state);
		
		public abstract void  Abort();
		
		/// <summary>
		/// Lets callers ask whether the current document is complete.
		/// </summary>
		public abstract bool IsDocFinished();
	}
}
