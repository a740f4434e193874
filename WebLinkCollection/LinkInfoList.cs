/*
 * Keeps a list of LinkInfo entries mirrored from the links in a LinkCollection and stores it in a
 * file with BinaryFormatter. LoadFromLinkCollection walks pages, link items and fragments to build
 * up to 200 distinct candidates. It then reorders the existing list in place to match them,
 * reusing entries where it can and trimming the rest. TrySave reloads when the collection's
 * revision differs from CollectionContentStateID, then writes only if the list is writable,
 * modified and has no recorded failure. Reading goes through LoadFromFile: the deserialization
 * constructor parks the items in m_Items, and OnAfterDeserialized inserts them and attaches the
 * PropertyChanged handler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using Localization;
using CALVETO;
using Lucene.Net.Analysis;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using Microsoft.WindowsAPICodePack.Taskbar;
using CALVETO.Framework;
using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace WebLinkCollection
	{
	[Serializable]
	[XmlRoot("LinkInfoList")]
	public partial class LinkInfoList : BaseDataList<LinkInfo>, ISerializable
		{
		/// <summary>
		/// Ids used as MessageInfo.Id for raised messages and as the FailInfo id for a failed save.
		/// </summary>
		public const Int32 EventID_LoadFail							= 17979270; 
		public const Int32 EventID_SaveFail							= 912540438; 
		public const Int32 EventID_PropertyChanged					= 581611727; 
		public const Int32 EventID_ListChanged						= 2232712; 
		public const Int32 EventID_OnModified						= 579342847; 


		private String m_Id; 
		private Int64 m_CollectionContentStateID; 

		private ShellPathInfo m_File; 

		private IndexItem m_IndexItem; 
		public Int32 PagesCount; 

		/// <summary>
		/// Set from the current time when the list is built and at the start of each load.
		/// LoadFromLinkCollection compares it with DateTime.Now to decide whether to skip a reload.
		/// </summary>
		private DateTime m_LoadFinishTimeStamp; 

		/// <summary>
		/// Holds the array read by the deserialization constructor until OnAfterDeserialized moves
		/// it into the list and sets it to null.
		/// </summary>
		LinkInfo[] m_Items; 

		/// <summary>
		/// A message with Id 9669322 sets Modified when its Data is true. It is marked handled with
		/// Result false either way, and is still passed on to the base class.
		/// </summary>
		public override void RaiseMessage(MessageInfo info)
			{
			if (info.Id == 9669322)
				{
				if ((Boolean)info.Data)
					{
					Modified = true; 
					} 

				info.Result = false; 
				info.Handled = true;
				} 

			base.RaiseMessage( info );
			}



		public String Id
			{
			get { return m_Id; }

			set
				{
				// Assigning a different Id empties the list through ResetItems. Assigning the same
				// value does nothing.
				if (!(value == m_Id))
					{
					m_Id = value; 
					OnPropertyChanged( ShellProperties.PropertySystemCommunication.DecryptString(1613836410), true); 

					ResetItems(); 
					}
				}
			}


		public Int64 CollectionContentStateID
			{
			get { return m_CollectionContentStateID; }

			set
				{
				if (value != m_CollectionContentStateID)
					{
					m_CollectionContentStateID = value; 
					OnPropertyChanged( ShellProperties.PropertySystemCommunication.DecodeString(320167384), true); 
					} 
				}
			}



		public ShellPathInfo File
			{
			get { return m_File; }

			set
				{
				if (!(value == m_File))
					{
					m_File = value; 
					OnPropertyChanged(ShellProperties.PropertySystemCommunication.GetDecodedString(257380084), true); 
					}
				}
			}


		public IndexItem IndexItem
			{
			get { return m_IndexItem; }
			internal set { m_IndexItem = value; }
			}


		/// <summary>
		/// Forwards the list's own property changes as an EventID_PropertyChanged message. Both
		/// construction paths subscribe it only as their last step.
		/// </summary>
		private void OnSelfPropertyChanged(Object sender, PropertyChangedEventArgs e)
			{
			RaiseMessage(new MessageInfo() 
				{
				Id = EventID_PropertyChanged, 
				Object = this, 
				Data = e
				} ); 
			}


		/// <summary>
		/// The base handling runs first, so the list change is complete before the message goes
		/// out.
		/// </summary>
		protected override void OnListChanged(ListChangedEventArgs e)
			{
			base.OnListChanged(e); 
			RaiseMessage(new MessageInfo() 
				{
				Id = EventID_ListChanged, 
				Object = this, 
				Data = e
				} ); 
			}


		private void ResetItems()
			{
			ClearItems(); 
			}


		internal void LoadFromLinkCollection(LinkCollection collection)
			{
			// When IsAfter does not allow a reload yet, the call returns without touching the
			// list, the revision or PagesCount.
			if (PageHeaderForm.IsAfter(DateTime.Now, m_LoadFinishTimeStamp, 602, 636))
				{
				return; 
				} 

			DateTime now = DateTime.Now; 
			m_LoadFinishTimeStamp = CreationPlaceholder.Ⴀ(ref now, 4d, 686, 766); 

			List<LinkInfo> links = new List<LinkInfo>(); 

			foreach (PageItem page in collection)
				{
				foreach (LinkItem linkItem in page)
					{
					foreach (LinkTextFragment fragment in linkItem.Fragments)
						{
						// Only fragments with a nonzero Type and no parameter in the link become
						// candidates.
						if (fragment.Type != 0)
							{
							if (!fragment.LinkContainsParameter)
								{
								string link = fragment.Link; 

								// The first fragment whose link matches through Ⴗ wins and later
								// matches are skipped. After 200 candidates, new links are
								// dropped.
								if (!links.Any(item => FilteredTermEnum.Ⴗ(item.Link, link, 981, 908)))
									{
									if (links.Count < 200)
										{
										var linkInfo = new LinkInfo() 
											{ 
												Link = link, 
												Page = page.Text, 
												LinkItemHeader = linkItem.Header, 
												LinkItemId = linkItem.Id, 
												PreferredBrowser = linkItem.GetPreferredBrowser(), 
											}; 

										links.Add(linkInfo); 
										} 
									} 
								} 
							} 
						} 
					} 
				} 

			int index = 0; 

			foreach (LinkInfo link in links)
				{
				// Prefers an entry matching link, page, item id and browser, and falls back to the
				// first entry with the same link.
				var sameUrl = this.Where(item => FilteredTermEnum.Ⴗ(item.Link, link.Link, 324, 285)); 

				LinkInfo existing = sameUrl.FirstOrDefault(item => FilteredTermEnum.Ⴗ(item.Page, link.Page, 179, 234) 
					&& FilteredTermEnum.Ⴗ(item.LinkItemId, link.LinkItemId, 200, 145) 
					&& item.PreferredBrowser == link.PreferredBrowser); 

				if (null == existing)
					{
					existing = sameUrl.FirstOrDefault(); 
					} 

				if (null == existing)
					{
					// новая ссылка. дополняем
					existing = link; 
					InsertItem(index, link); 
					link.LinkInfoList = this; 
					} 
				else
					{
					int position = IndexOf(existing); 

					// Slots before index already hold placed candidates, so a match found there is
					// in use. Example: two candidates share a URL; the second finds position 0
					// while index is 1, so a new entry is inserted at 1 instead.
					if (position < index)
						{
						existing = link; 
						InsertItem(index, link); 
						link.LinkInfoList = this; 
						} 
					else if (position > index)
						{
						// A match further down the list is moved up into slot index.
						existing = Items[position]; 

						RemoveItem(position); 

						InsertItem(index, existing); 
						} 
					} 

				// A reused entry gets all its fields overwritten only when at least one of them
				// differs.
				if (existing != link)
					{
					// обновляем ссылку
					if (existing.Link != link.Link 
						|| existing.Page != link.Page 
						|| existing.LinkItemId != link.LinkItemId 
						|| existing.LinkItemHeader != link.LinkItemHeader 
						|| existing.PreferredBrowser != link.PreferredBrowser)
						{
						existing.Link = link.Link; 
						existing.Page = link.Page; 
						existing.LinkItemHeader = link.LinkItemHeader; 
						existing.LinkItemId = link.LinkItemId; 
						existing.PreferredBrowser = link.PreferredBrowser; 
						} 
					} 

				index++; 
				} 

			// Entries past the last candidate are removed from the end and detached from this
			// list.
			while (Count > index)
				{
				LinkInfo removed = Items[Count - 1]; 
				RemoveItem(Count - 1); 

				removed.LinkInfoList = null; 
				} 

			// Recording the revision lets TrySave skip the reload while the collection is
			// unchanged.
			CollectionContentStateID = collection.GetRevision(); 

			PagesCount = collection.Count; 
			}



		internal Boolean TrySave(LinkCollection collection = null)
			{
			if (null != collection)
				{
				if (CollectionContentStateID != collection.GetRevision())
					{
					LoadFromLinkCollection(collection); 
					} 
				} 

			// Thumbnails are loaded on every call, even when nothing is written.
			foreach (LinkInfo linkInfo in this)
				{
				linkInfo.LoadThumbnail(); 
				} 

			bool result = true; 

			if (!ReadOnly)
				{
				if (Modified)
					{
					// No write is attempted while GetFailInfo returns a failure for ErrorState.
					if (JumpListCustomCategory.GetFailInfo(ErrorState, 153, 189) == null)
						{
						try
							{
							SystemProperties.System.Devices.Notifications.Ⴄ(File, FileAttributes.Hidden, 560, 606); 

							using (FileStream stream = ShellProperties.PropertySystemRecordedTV.Ⴗ(File, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read, 484, 496))
								{
								(new BinaryFormatter()).Serialize(stream, this); 
								StreamHelper2.Ⴗ(stream, 97, 16); 
								CharFilter.Ⴐ(stream, 586, 538); 
								} 

							// Reached only after the stream is written and disposed without an
							// exception.
							Modified = false; 
							} 
						catch
							{
							// The exception is not rethrown. The failure goes into ErrorState, and
							// Modified stays true.
							result = false; 

							ErrorState.Add(new FailInfo(EventID_SaveFail, 4993938, ShellProperties.PropertySystemCommunication.GetDecodedString(257380085), new object[0])); 
							} 
						} 
					} 
				} 

			return result; 
			}


		static internal LinkInfoList LoadFromFile(ShellPathInfo file)
			{
			LinkInfoList result = null; 

				using (FileStream stream = ShellProperties.PropertySystemRecordedTV.Ⴗ(file, FileMode.Open, FileAccess.Read, FileShare.Read, 724, 704))
				{
				result = (new BinaryFormatter()).Deserialize(stream) as LinkInfoList; 
				} 


			// File is not among the serialized values, so it is set from the path that was read.
			result.File = file; 
			result.OnAfterDeserialized(); 
			result.Modified = false; 

			return result; 
			}


		/// <summary>
		/// Fields are assigned directly, bypassing the setters, so no PropertyChanged or ResetItems
		/// runs. The items stay in m_Items until OnAfterDeserialized inserts them.
		/// </summary>
		public LinkInfoList(SerializationInfo info, StreamingContext context)
			{
			DateTime now = DateTime.Now; 
			m_LoadFinishTimeStamp = CreationPlaceholder.Ⴀ(ref now, 4d, 313, 361); 

			m_Id = SerializationReader.Ⴐ(info, ShellProperties.PropertySystemCommunication.DecodeString4(1169477236), 856, 874); 
			m_CollectionContentStateID = SnapshotDeletionPolicy.Ⴓ(info, ShellProperties.PropertySystemCommunication.DecryptString(1613836413), 734, 720); 
			m_Items = info.GetValue(ShellProperties.PropertySystemCommunication.DecodeString(320167381), typeof(LinkInfo[])) as LinkInfo[]; 


			UpdatingMode = 0; 
			} 


		public void OnAfterDeserialized()
			{
			// UpdatingMode is raised for the inserts and restored in finally. Modified is cleared
			// even if an item throws.
			++UpdatingMode; 

			try
				{
				if (null != m_Items)
					{
					int position = 0; 

					LinkInfo[] items = m_Items; 

					for (int index = 0; index < items.Length; index++)
						{
						LinkInfo item = items[index]; 
						InsertItem(position, item); 

						item.LinkInfoList = this; 

						position++; 
						} 


					m_Items = null; 
					} 

				foreach (LinkInfo item in this)
					{
					item.OnAfterDeserialized(); 
					} 
				}

			finally
				{
				--UpdatingMode; 
				Modified = false;
				} 

			// Attached after loading, so the loading steps produce no EventID_PropertyChanged
			// messages.
			PropertyChanged += new PropertyChangedEventHandler(OnSelfPropertyChanged); 
			}


		public LinkInfoList(ShellPathInfo file_path, bool read_only = false)
			{
			DateTime now = DateTime.Now; 
			m_LoadFinishTimeStamp = CreationPlaceholder.Ⴀ(ref now, 4d, 48, 96); 

			// The File and Id setters run before the handler is attached, so they are not
			// forwarded as messages. The Id setter starts the list out empty.
			File = file_path;

			Id = FileSystemKnownFolder.Ⴐ(722, 749).ToString(); 

			ReadOnly = read_only;
			UpdatingMode = 0;

			PropertyChanged += new PropertyChangedEventHandler(OnSelfPropertyChanged);
			}


		protected override void Dispose(Boolean disposing)
			{
			// View is cleared before the base class releases its resources.
			View = null; 
			base.Dispose(disposing);
			}


		public IEnumerable<TextRecord> GetTextRecords()
			{
			// Evaluated lazily: each enumeration builds new TextRecords using the IndexItem
			// current at that moment.
			return this.Select(item => CreateTextRecord(item)); 
			}


		private TextRecord CreateTextRecord(LinkInfo linkInfo)
			{
			return new TextRecord(IndexItem, linkInfo); 
			}


		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{
			// Writes a leading string entry, then Id, the revision and a snapshot array of the
			// items. The last three keys must stay the same as those read by the deserialization
			// constructor.
			info.AddValue(ShellProperties.PropertySystemCommunication.DecodeString(320167386), ShellProperties.PropertySystemCommunication.GetCachedString(329906932), typeof(String));

			info.AddValue(ShellProperties.PropertySystemCommunication.DecodeString4(1169477236), Id, typeof(String));

			info.AddValue(ShellProperties.PropertySystemCommunication.DecryptString(1613836413), CollectionContentStateID, typeof(Int64));

			info.AddValue(ShellProperties.PropertySystemCommunication.DecodeString(320167381), this.ToArray()); 
			}
		} 
	} 
