/*
 * Abstract contract for a per-document consumer: it makes per-thread state, takes field infos,
 * hears each document start, and flushes or aborts buffered work.
 */
namespace Localization
{
	using System.Collections.Generic;
	
	using FieldInfos = Lucene.Net.Index.FieldInfos;
	
	internal abstract class DocConsumer
	{
		public abstract LabelLayout CreatePerThread(ConsumerThreadState threadState);
		
		/// <summary>
		/// Flush receives each per-thread layout mapped to the per-field consumers collected for
		/// it.
		/// </summary>
		public abstract void  Flush(Lucene.Net.Support.Dictionary<LabelLayout, IList<ConsumerPerField>> threadsAndFields, SegmentWriteState state);
		
		internal abstract void  StartDocument(SegmentWriteState state);
		
		public abstract void  Abort();
		
		internal abstract void  SetFieldInfos(FieldInfos fieldInfos);
	}
}
