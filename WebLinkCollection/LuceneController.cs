/*
 * Maintains per-language Lucene indexes in a hidden subfolder of a source folder and feeds them
 * from a queue of add and remove tasks. TryAddTask queues a task under stateLock and starts a
 * background ProcessTasks worker if none is running. The worker opens an index for each supported
 * language, then dequeues tasks one at a time: it deletes the task id's documents from every index
 * and, for adds, writes one document per non-blank record. A failed task is requeued, and any
 * failure that sets Reset makes the worker dispose and delete every index folder on its next pass.
 * Activator disposes idle indexes after releaseTime passes, and Search reads the indexes under a
 * given Index's cache folder to rebuild records keyed by task id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Index;
using Lucene.Net.Documents;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using CALVETO;
using CALVETO.Framework;

namespace WebLinkCollection
{
	public class LuceneController : IDisposable
	{
		
		private bool disposed = false;
		/// <summary>
		/// TryAddTask, the worker, TryFinalizeTask and Activator take this lock around queue
		/// access, the running flag and releaseTime.
		/// </summary>
		private readonly object stateLock = new object();
		
		/// <summary>
		/// Language codes whose indexes are opened and searched: one fixed code, the two-letter
		/// codes of installed input languages, and qualifying folder names found under folderPath.
		/// The set drops duplicates.
		/// </summary>
		private HashSet<string> supported = new HashSet<string>();

		/// <summary>
		/// Pending tasks in FIFO order; TryFinalizeTask puts failed tasks back at the end.
		/// </summary>
		private Queue<TextTask> tasks = new Queue<TextTask>();
		
		private ShellPathInfo sourcePath;
		private ShellPathInfo folderPath;
		
		/// <summary>
		/// Open indexes keyed by language code. The worker fills them lazily, and reset handling,
		/// Activator and Dispose empty them.
		/// </summary>
		private Dictionary<string, LuceneIndex> indexes = new Dictionary<string, LuceneIndex>();
		
		/// <summary>
		/// True while a worker is scheduled or running, so TryAddTask launches one only when this
		/// is false.
		/// </summary>
		private bool running = false;

		/// <summary>
		/// The default value means no release is pending. It is set to twenty minutes after the
		/// dequeue that empties the queue.
		/// </summary>
		private DateTime releaseTime = default(DateTime);

		/// <summary>
		/// Throws ArgumentException unless folder_path is an existing directory. The path is
		/// copied, and a subfolder of it becomes the root of all per-language index folders; the
		/// subfolder is created and marked hidden when missing.
		/// </summary>
		public LuceneController( ShellPathInfo folder_path, bool initialize = false )
		{
			if( !folder_path.IsDirectory() )
				throw new ArgumentException();
			this.sourcePath = new ShellPathInfo( folder_path );
			this.folderPath = sourcePath.Combine( ShellProperties.PropertySystemCommunication.GetDecodedString(257379891));
			if( !folderPath.IsDirectory() )
			{
				folderPath.CreateDirectory();
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo( folderPath );
				di.Attributes |= FileAttributes.Hidden;
			}
			supported.Add(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512363));
			foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
			{
				supported.Add( language.Culture.TwoLetterISOLanguageName );
			}
			// Each existing subfolder that has a three-character name, does not contain a given
			// substring and normalizes to something other than a given literal adds its normalized
			// name, so indexes already on disk are opened too.
			foreach (System.IO.DirectoryInfo language in new System.IO.DirectoryInfo( folderPath ).EnumerateDirectories())
			{
				string name = language.Name.Trim();
				string normalized = CALVETO.Localization.Languages.Normalize( name );
				if (name.Length == 3 && !name.Contains(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512373)) && normalized!=ShellProperties.PropertySystemCommunication.DecodeLiteral(703277670))
				{
					supported.Add(normalized );
				}
			}
		}
		/// <summary>
		/// Disposes every open index whether called from Dispose or the finalizer, then marks the
		/// instance disposed so later calls do nothing.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if (!this.disposed)
			{
				{
					{
						foreach( KeyValuePair<string, LuceneIndex> kvpair in indexes )
						{
							{
								kvpair.Value.Dispose();
							}
						}
					}
				}
				indexes.Clear();
				this.disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		~LuceneController()
		{
			Dispose( false );
		}
		/// <summary>
		/// Set on index failures. The worker checks it at the top of each pass and between indexes
		/// and records, skipping further work until CheckForReset clears it.
		/// </summary>
		public bool Reset
		{
			get;
			set;
		}

		/// <summary>
		/// A null code and any unmatched code both get the version-2.9 StandardAnalyzer; only one
		/// specific code gets the RussianAnalyzer.
		/// </summary>
		internal static Analyzer CreateAnalyzer( string language )
		{
			if( language == null )
			{
				return new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_29);
			}
			if( language == ShellProperties.PropertySystemCommunication.GetCachedString2(1875512363) || language == ShellProperties.PropertySystemCommunication.DecodeLiteral(703277146) )
			{
				return new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_29);
			}
			if( language == ShellProperties.PropertySystemCommunication.GetCachedString(329907060) )
			{
				return new Lucene.Net.Analysis.Ru.RussianAnalyzer();
			}
			return new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_29);
		}

		/// <summary>
		/// After releaseTime has passed, the open indexes are disposed only if no task is queued;
		/// otherwise releaseTime is cleared. After a successful release, the next call finds
		/// indexes empty and takes the else branch, which clears releaseTime. If disposing throws,
		/// the error is swallowed and indexes is left uncleared.
		/// </summary>
		public void Activator()
		{
			if( releaseTime != default(DateTime) && DateTime.Now > releaseTime )
			{
				lock( stateLock )
				{
					if( tasks.Count == 0 && indexes.Count > 0 )
					{
						try
						{
							foreach( LuceneIndex index in indexes.Values )
							{
								index.Dispose();
							}
							indexes.Clear();
						}
						catch
						{

						}
					}
					else
					{
						releaseTime = default(DateTime);
					}
				}
			}
		}

		/// <summary>
		/// Reset is read and cleared before any work is done. Each index is disposed so its files
		/// are closed, and then its language folder under folderPath is removed recursively;
		/// deletion errors are ignored.
		/// </summary>
		void CheckForReset()
		{
			bool reset = this.Reset;
			this.Reset = false;
			if( reset )
			{
				foreach( KeyValuePair<string, LuceneIndex> kvpair in indexes )
				{
					kvpair.Value.Dispose();
					try
					{
						System.IO.Directory.Delete( folderPath.Combine( kvpair.Value.Language ), true );
					}
					catch
					{

					}
				}
				indexes.Clear();
			}
		}
		/// <summary>
		/// Enqueues a new task and, when no worker is running, launches ProcessTasks through
		/// CALVETO.Defer.ThreadPoolLaunch. The caller gets the task back to watch its Done flag;
		/// the result is null only if creating the task throws.
		/// </summary>
		public TextTask TryAddTask( TextTaskType type, string task_id, IEnumerable<TextRecord> records, bool not_start )
		{
			TextTask task = null;
			try
			{
				lock( stateLock )
				{
					task = new TextTask(type, task_id, records);
					tasks.Enqueue( task );
					if( !this.running)
					{
						this.running = true;
						CALVETO.Defer.ThreadPoolLaunch( new Action(this.ProcessTasks), Defer.CurrentInstance );
					}
				}
			}
			catch
			{

			}
			return task;
		}
		/// <summary>
		/// Each pass of the worker loop handles a pending reset, opens any missing language
		/// indexes, then dequeues and runs at most one task. The loop exits on the first pass that
		/// finds the queue empty.
		/// </summary>
		void ProcessTasks()
		{
			TextTask task = null;
			bool queueEmpty = false;
			try
			{
				while( true )
				{
					if( this.Reset )
					{
						CheckForReset();
					}
					// An index that fails to open is skipped here and tried again on the next
					// pass.
					foreach (string language in supported)
					{
						if (!indexes.ContainsKey(language))
						{
							try
							{
								LuceneIndex index = new LuceneIndex(folderPath, language);
								indexes.Add(language, index);
							}
							catch
							{

							}
						}
					}
					task = null;
					bool failed = false;
					lock( stateLock )
					{
						if( tasks.Count > 0 )
						{
							task = tasks.Dequeue();
							if( tasks.Count == 0 )
							{
								// Starts the idle countdown that Activator checks, but only when
								// this dequeue takes the last task.
								releaseTime = DateTime.Now.AddMinutes( 20 );
							}
						}
						else
						{
							// Cleared under the lock that TryAddTask takes, so a task queued from
							// now on starts a new worker.
							queueEmpty = true;
							this.running = false;
						}
					}
					if( task != null )
					{
						try
						{
							if( task.Type == TextTaskType.Remove )
							{
								var snapshot = indexes.ToArray();
								foreach( KeyValuePair<string, LuceneIndex> kvpair in snapshot )
								{
									if (this.Reset)
									{
										continue;
									}
									LuceneIndex index = kvpair.Value;
									// Deletes every document whose id field equals the task id, up
									// to 100000 hits per index. The term is not analyzed, which
									// matches how Add stores the id.
									Term term = new Term(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512372), task.TaskId);
									TermQuery query = new TermQuery(term);
									try
									{
										IndexReader reader = null;
										try
										{
											reader = IndexReader.Open(index.IndexDirectory, false);
										}
										catch
										{
											this.Reset = true;
											failed = true;
											break;
										}
										if (reader == null)
										{
											this.Reset = true;
											failed = true;
											break;
										}
										if (!this.Reset)
										{
											try
											{
												IndexSearcher searcher = new IndexSearcher(reader);
												try
												{
													// The second argument tells the collector that
													// documents may arrive out of score order.
													TopScoreDocCollector collector = TopScoreDocCollector.Create(100000, false);
													searcher.Search(query, collector);
													ScoreDoc[] hits = collector.TopDocs().ScoreDocs;
													for (int i = 0; i < hits.Length; i++)
													{
														ScoreDoc hit = hits[i];
														reader.DeleteDocument(hit.Doc);
													}
													reader.Commit();
												}
												finally
												{
													if (searcher != null) ((IDisposable)searcher).Dispose();
												}
											}
											finally
											{
												reader.Dispose();
											}
										}
									}
									catch
									{
										failed = true;
										break;
									}
								}
							}
							else if (task.Type == TextTaskType.Add)
							{
								// Add first deletes the task id's existing documents in each
								// index, as Remove does, so re-adding a task replaces its records
								// instead of duplicating them.
								var snapshot = indexes.ToArray();
								foreach (KeyValuePair<string, LuceneIndex> kvpair in snapshot)
								{
									if (this.Reset)
									{
										continue;
									}
									LuceneIndex index = kvpair.Value;
									Term term = new Term(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512372), task.TaskId);
									TermQuery query = new TermQuery(term);
									try
									{
										IndexReader reader = null;
										try
										{
											reader = IndexReader.Open(index.IndexDirectory, false);
										}
										catch
										{
											this.Reset = true;
											failed = true;
											break;
										}
										if (reader == null)
										{
											this.Reset = true;
											failed = true;
											break;
										}
										if (!this.Reset)
										{
											try
											{
												IndexSearcher searcher = new IndexSearcher(reader);
												try
												{
													TopScoreDocCollector collector = TopScoreDocCollector.Create(100000, false);
													searcher.Search(query, collector);
													ScoreDoc[] hits = collector.TopDocs().ScoreDocs;
													for (int i = 0; i < hits.Length; i++)
													{
														ScoreDoc hit = hits[i];
														reader.DeleteDocument(hit.Doc);
													}
													reader.Commit();
												}
												finally
												{
													if (searcher != null) ((IDisposable)searcher).Dispose();
												}
											}
											finally
											{
												reader.Dispose();
											}
										}
									}
									catch
									{
										failed = true;
										this.Reset = true;
										break;
									}
									try
									{
										IndexWriter writer = null;
										try
										{
											writer = index.GetIndexWriter();
										}
										catch
										{
											this.Reset = true;
											failed = true;
											break;
										}
										if (writer == null)
										{
											this.Reset = true;
											failed = true;
											break;
										}
										if (!this.Reset)
										{
											try
											{
												// One document is written per record, and blank
												// texts are skipped. A record that throws sets
												// Reset, and the Reset check then skips every
												// remaining record.
												foreach( TextRecord record in task.Records )
												{
													if (this.Reset)
													{
														continue;
													}
													if (string.IsNullOrWhiteSpace(record.Text))
													{
														continue;
													}
													try
													{
														Document doc = new Document();
														// The id is stored unanalyzed so the TermQuery above
														// matches it exactly. The path from ConstrPath and
														// the text are analyzed for searching, and the link
														// field is added only when Link is not null.
														Field f1 = new Field(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512372), task.TaskId, Field.Store.YES, Field.Index.NOT_ANALYZED, Field.TermVector.NO);
														doc.Add(f1);
														string path = record.ConstrPath();
														Field f2 = new Field(ShellProperties.PropertySystemCommunication.DecryptString2(1569801748), path, Field.Store.YES, Field.Index.ANALYZED, Field.TermVector.NO);
														doc.Add(f2);
														if (record.Link != null)
														{
															Field f3 = new Field(ShellProperties.PropertySystemCommunication.DecodeString3(1512833118), record.Link, Field.Store.YES, Field.Index.NOT_ANALYZED, Field.TermVector.NO);
															doc.Add(f3);
														}
														Field f4 = new Field(ShellProperties.PropertySystemCommunication.DecryptString2(1569801749), record.Text, Field.Store.YES, Field.Index.ANALYZED, Field.TermVector.NO);
														doc.Add(f4);
														writer.AddDocument(doc);
													}
													catch
													{
														this.Reset = true;
													}
												}
											}
											finally
											{
												// Commit and close run even when adding throws.
												// Optimize merges segments only when TickCount
												// happens to be a multiple of 100.
												writer.Commit();
												if( Environment.TickCount % 100 == 0 )
												{
													writer.Optimize();
												}
												writer.Close();
												writer.Dispose();
											}
										}
									}
									catch
									{
										failed = true;
										break;
									}
								}
							}
						}
						catch
						{

						}
					}
					// A failed task goes back through TryFinalizeTask. Otherwise a processed task
					// is marked Done, even when some of its records were skipped after Reset or an
					// exception was swallowed.
					if( failed )
					{
						TryFinalizeTask( task );
					}
					else if( task != null )
					{
						task.Done = true;
					}
					// An empty queue ends the worker; the running flag is already cleared.
					if( task == null )
					{
						break;
					}
				}
			}
			finally
			{
				// A worker that stops on an exception clears the flag here; one that found the
				// queue empty has cleared it already, and a new worker may hold it by now.
				if( !queueEmpty )
				{
					this.running = false;
				}
			}
		}

		/// <summary>
		/// Increments Attempts and requeues the task while the new count is below 10. Past that the
		/// task is dropped, and its Done flag stays unset.
		/// </summary>
		void TryFinalizeTask( TextTask task )
		{
			task.Attempts++;
			if( task.Attempts < 10 )
			{
				lock( stateLock )
				{
					tasks.Enqueue( task );
				}
			}
		}
		/// <summary>
		/// For each supported language, opens that language's index under idx.CacheFolder and
		/// parses text against the text field with that index's analyzer. Hits are merged by task
		/// id, so a later language's hit replaces an earlier one with the same id.
		/// </summary>
		internal IEnumerable<TextRecord> Search( Index idx, string text )
		{
			Dictionary<string, TextRecord> result = new Dictionary<string, TextRecord>();
			foreach (string language in supported)
			{
				try
				{
					LuceneIndex index = new LuceneIndex(idx.CacheFolder, language);
					try
					{
						IndexReader reader = IndexReader.Open(index.IndexDirectory, false);
						try
						{
							bool hasDeleted = false;
							if (reader == null)
							{
								this.Reset = true;
							}
							else
							{
								IndexSearcher searcher = new IndexSearcher(reader);
								try
								{
									Query query = null;
									try
									{
										QueryParser parser = new QueryParser(Lucene.Net.Util.Version.LUCENE_29, ShellProperties.PropertySystemCommunication.DecryptString2(1569801749), index.IndexAnalyzer);
										query = parser.Parse(text);
									}
									catch
									{
										// An unparseable query skips this language, and the
										// finally blocks still dispose the searcher, reader and
										// index.
										continue;
									}
									TopScoreDocCollector collector = TopScoreDocCollector.Create(100000, false);
									try
									{
										searcher.Search(query, collector);
									}
									catch
									{
										this.Reset = true;
									}
									try
									{
										ScoreDoc[] hits = collector.TopDocs().ScoreDocs;
										for (int i = 0; i < hits.Length; i++)
										{
											ScoreDoc hit = hits[i];
											int hitId = hit.Doc;
											Document temp = searcher.Doc(hit.Doc);
											Field documentIdentifierField = temp.GetField(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512372));
											Field pathField = temp.GetField(ShellProperties.PropertySystemCommunication.DecryptString2(1569801748));
											Field hyperLinkField = temp.GetField(ShellProperties.PropertySystemCommunication.DecodeString3(1512833118));
											Field titleLinkField = temp.GetField(ShellProperties.PropertySystemCommunication.DecryptString2(1569801749));

											TextRecord record = new TextRecord();
											record.Index = idx;
											TextRecord sub = record;
											// A hit with no id field is deleted from the index,
											// and the reader commits those deletions after the
											// searcher is disposed.
											if (documentIdentifierField == null)
											{
												reader.DeleteDocument(hitId);
												hasDeleted = true;
												continue;
											}
											sub.TaskId = documentIdentifierField.StringValue();
											if (pathField != null)
											{
												try
												{
													record.DeconstrPath( pathField.StringValue() );
												}
												catch
												{

												}
											}
											if (null != hyperLinkField)
											{
												sub.Link = hyperLinkField.StringValue();
											}
											// For task ids that start with a given prefix, Text is
											// built around the stored link instead of being read
											// from the stored text field.
											if (sub.TaskId.StartsWith(ShellProperties.PropertySystemCommunication.DecryptString2(1569801738)))
											{
												sub.Text = string.Concat(ShellProperties.PropertySystemCommunication.DecodeLiteral(703277669), sub.Link, ShellProperties.PropertySystemCommunication.DecryptString2(1569801739));
											}
											else if (titleLinkField != null)
											{
												sub.Text = titleLinkField.StringValue();
											}

											result[sub.TaskId] = sub;
										}
									}
									catch
									{

									}
								}
								finally
								{
									if (searcher != null) ((IDisposable)searcher).Dispose();
								}
								if (hasDeleted)
								{
									reader.Commit();
								}
							}
						}
						finally
						{
							if (reader != null) ((IDisposable)reader).Dispose();
						}
					}
					finally
					{
						if (index != null) ((IDisposable)index).Dispose();
					}
				}
				catch
				{

				}
			}
			return result.Values;
		}
	}
}
