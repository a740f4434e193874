/*
 * Sends each document start, flush and abort to two children, a per-thread field writer and a
 * stored fields writer, both sharing one FieldInfos. Flush gathers every per-thread object's
 * consumer and fields, trims them, flushes stored fields and then the field writer, and finally
 * writes the shared field infos into the segment.
 */
namespace Localization
{
	using System.Collections.Generic;
	
	using DocumentsWriter = Lucene.Net.Index.DocumentsWriter;
	using FieldInfos = Lucene.Net.Index.FieldInfos;
	
	internal sealed class StoredFieldsProcessor:DocFieldConsumer
	{
		internal DocumentsWriter Writer;
		internal LineSplitter PerThreadFieldWriter;
		internal StoredFieldsWriter StoredFields;
		internal FieldInfos DocFieldInfos = new FieldInfos();
		
		public StoredFieldsProcessor(DocumentsWriter writer, LineSplitter perThreadFieldWriter)
		{
			this.Writer = writer;
			this.PerThreadFieldWriter = perThreadFieldWriter;
			// Both children are given the same DocFieldInfos, so the field infos written during
			// Flush cover fields seen by either.
			perThreadFieldWriter.SetFieldInfos(DocFieldInfos);
			StoredFields = new StoredFieldsWriter(writer, DocFieldInfos);
		}
		
		public override void  StartDocument(SegmentWriteState state)
		{
			PerThreadFieldWriter.StartDocument(state);
			StoredFields.StartDocument(state);
		}
		
		public override void  Flush(IDictionary<DelimiterScanner, DelimiterScanner> threads, SegmentWriteState state)
		{
			Lucene.Net.Support.Dictionary<FieldConsumerPerThread, IList<FieldConsumerPerField>> childThreadsAndFields = new Lucene.Net.Support.Dictionary<FieldConsumerPerThread, IList<FieldConsumerPerField>>();
			foreach (DelimiterScanner thread in threads.Keys)
			{
				// Every key is cast to MatchExtractor, as CreatePerField makes; any other type
				// throws InvalidCastException.
				MatchExtractor perThread = (MatchExtractor) thread;
				// Fields are captured before TrimFields runs on the same per-thread object.
				childThreadsAndFields[perThread.Consumer] = perThread.Fields();
				perThread.TrimFields(state);
			}
			StoredFields.Flush(state);
			PerThreadFieldWriter.Flush(childThreadsAndFields, state);
			
			string fileName = state.SegmentFileName(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802049));
			// The field infos file is written to the segment directory and added to FlushedFiles
			// so it is listed with the segment's other files.
			DocFieldInfos.Write(state.Directory, fileName);
			state.FlushedFiles.Add(fileName);
		}
		
		public override void  Abort()
		{
			StoredFields.Abort();
			PerThreadFieldWriter.Abort();
		}
		
		public override bool IsDocFinished()
		{
			// Document completion is decided by the field writer alone.
			return PerThreadFieldWriter.IsDocFinished();
		}
		
		public override DelimiterScanner CreatePerField(DocumentsWriterThreadState threadState)
		{
			return new MatchExtractor(threadState, this);
		}
	}
}
