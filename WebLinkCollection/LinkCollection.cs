/*
 * Keeps a list of PageItem objects as a serializable collection with a name, a revision counter,
 * metadata and a shell path, and saves itself to disk in the background. RaiseMessage is the hub
 * for messages: property and list changes turn into revision bumps, two message ids set Modified,
 * and each message then goes on to the base class. SetIndexItem subscribes the current IndexItem
 * to EventRaiseMessage so that it receives these messages. SaveInBackground serializes on the
 * caller's thread and queues WriteToFile on the thread pool. After deserialization,
 * RestoreAfterDeserialize must run to wire the stored pages back to this collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CALVETO;
using CALVETO.Framework;
using Localization;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace WebLinkCollection
{
    /// <summary>
    /// Links collection.
    /// </summary>
    [Serializable]
    [XmlRoot("LinkCollection")]
    public class LinkCollection : BaseDataList<PageItem>, ISerializable
    {
        #region Properties

        /// <summary>
        /// Set through SetName; a collection made with a shell path gets a new GUID string, and the
        /// value is written by GetObjectData and read back by the serialization constructor.
        /// </summary>
        private string CollectionName;

        /// <summary>
        /// Raised only through BumpRevision with Interlocked, so increments from several threads
        /// are not lost; it is serialized with the collection.
        /// </summary>
        private long Revision;

        internal SerializableDictionary<string, string> metadata;

        /// <summary>
        /// Shell path.
        /// </summary>
        private ShellPathInfo ShellPath;

        private IndexItem Index;

        /// <summary>
        /// Nonzero while a background write is in progress; SaveInBackground returns early while it
        /// is set, so writes do not pile up.
        /// </summary>
        private int Triggered;

        /// <summary>
        /// Holds the pages read by the serialization constructor until RestoreAfterDeserialize
        /// processes them and clears the field.
        /// </summary>
        private PageItem[] pagesForMove;

        public override void RaiseMessage(MessageInfo info)
        {
            DevExpressLocalizer2.ForwardLinkCollectionMessage(this, this, info, 0, 972, 919);

            switch (info.Id)
            {
                // A property-change message bumps the revision unless its property name equals the
                // single excluded name.
                case 9974921:
                    PropertyChangedEventArgs e = (PropertyChangedEventArgs)info.Data;
                    if (PropertySystemCommunication.DecryptString(1613836384) != e.PropertyName)
                        BumpRevision();
                    break;
                // Only added, deleted or moved items bump the revision; resets and item changes
                // leave it alone.
                case 71823:
                    ListChangedEventArgs args = (ListChangedEventArgs)info.Data;
                    if (args.ListChangedType == ListChangedType.ItemAdded)
                        BumpRevision();
                    else if (args.ListChangedType == ListChangedType.ItemDeleted)
                        BumpRevision();
                    else if (args.ListChangedType == ListChangedType.ItemMoved)
                        BumpRevision();
                    break;
                // OnListChanged sends this id, so every added, deleted or moved item bumps the
                // revision here.
                case 571614343:
                    ListChangedEventArgs arg = (ListChangedEventArgs)info.Data;
                    if (arg.ListChangedType == ListChangedType.ItemAdded)
                        BumpRevision();
                    else if (arg.ListChangedType == ListChangedType.ItemDeleted)
                        BumpRevision();
                    else if (arg.ListChangedType == ListChangedType.ItemMoved)
                        BumpRevision();
                    break;
            }

            // For these two ids, a true Data value marks the collection modified, and the message
            // is flagged handled with a false result, yet it still reaches the base class.
            if (info.Id == 253504452 || info.Id == 142680063)
            {
                if ((bool)info.Data)
                    Modified = true;
                info.Result = false;
                info.Handled = true;
            }

            base.RaiseMessage(info);
        }
        internal string GetName()
        {
            return CollectionName;
        }
        internal void SetName(string value)
        {
            // An equal name returns early, so no change notification fires.
            if (CollectionName == value)
                return;
            CollectionName = value;
            this.OnPropertyChanged(PropertySystemCommunication.DecryptString(1613836410), true);
        }

        internal long GetRevision()
        {
            return Revision;
        }
        internal void BumpRevision()
        {
            Interlocked.Increment(ref Revision);
            this.OnPropertyChanged(PropertySystemCommunication.DecodeString4(1169477241), true);
        }

        internal ShellPathInfo GetShellPath()
        {
            return ShellPath;
        }
        internal void SetShellPath(ShellPathInfo value)
        {
            if (ShellPath == value)
                return;
            ShellPath = new ShellPathInfo(value);//Чтобы можно было отследить, так как свойство будет считаться неизменным в данном Объекте.
            OnPropertyChanged(PropertySystemCommunication.DecodeString2(2134921522), false);
        }

        internal IndexItem GetIndexItem()
        {
            return Index;
        }
        /// <summary>
        /// The item of the file; it gets this collection's messages (its failures among them) and
        /// hands them on to its location and the controller.
        /// </summary>
        internal void SetIndexItem(IndexItem value)
        {
            // Unsubscribing the previous item first stops it from getting messages after it is
            // replaced; passing null just detaches it.
            if (Index != null)
                EventRaiseMessage -= Index.RaiseMessage;
            Index = value;
            if (Index != null)
                EventRaiseMessage += Index.RaiseMessage;
        }

        #endregion

        #region Method ==============================================

        private void LinkCollection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each base PropertyChanged event is repackaged as a message whose Object is this
            // collection.
            RaiseMessage(new MessageInfo { Id = 1123620, Object = this, Data = e });
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // The base runs first, so list listeners are notified before the revision changes.
            base.OnListChanged(e);

            RaiseMessage(new MessageInfo { Id = 571614343, Object = this, Data = e });
        }

        /// <summary>
        /// Исключительно в целях страховки данных. 
        /// </summary>
        internal void SaveInBackground()
        {
            // The save is skipped for a read-only or unmodified collection, when failure 807 is
            // already recorded, or while a write is still running.
            if (ReadOnly == true)
                return;
            if (!Modified)
                return;
            if (ErrorState.ContainsById(807))
                return;
            if (Triggered != 0)
                return;

            // On success the stream is passed to the queued write; only the failure path disposes
            // it here.
            MemoryStream stream = new MemoryStream();
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();

                // Serializing happens now on the calling thread, so the saved content is the
                // collection as it is at call time, while the disk write happens later.
                formatter.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);

                // The icon bytes and the location are captured before queuing; both calls need an
                // index item to be set.
                byte[][] data = GetIndexItem().GetIconBytes();
                string fileName = GetIndexItem().GetLocation();
                Defer.ThreadPoolLaunch(() => WriteToFile(data, fileName, stream), 0);
            }
            catch
            {
                // Any exception while serializing or reading the index item records a failure in
                // ErrorState with a 20-second span.
                ErrorState.Add(new CALVETO.Framework.FailInfo(591671655, TimeSpan.FromSeconds(20d), 10035898, PropertySystemCommunication.DecryptString(1613836387), new object[0]));
                stream.Dispose();
            }
        }

        private void WriteToFile(byte[][] data, string fileName, MemoryStream stream)
        {
            // The counter rises before the lock is taken, so new SaveInBackground calls return at
            // once even while this write waits on Sync.
            Interlocked.Increment(ref Triggered);

            lock (Sync)
            {
                try
                {
                    bool saved = false;

                    // With icon data, the encrypted archive is written into the stream and saved
                    // under the given name or a fallback name; without data, the other overload
                    // gets no name and a different target under the shell path.
                    if (data != null)
                    {
                        PayloadCodec.WriteEncryptedArchive(data, stream);
                        if (fileName == null)
                            fileName = PropertySystemCommunication.DecodeString2(2134921507);
                        saved = WriteToFile(stream, fileName, GetShellPath().Path, System.IO.Path.Combine(GetShellPath().Path, PropertySystemCommunication.DecryptString(1613836411)), 1731716983);
                    }
                    else
                        saved = WriteToFile(stream, null, GetShellPath().Path, System.IO.Path.Combine(GetShellPath().Path, PropertySystemCommunication.DecryptString2(1569802128)), 1731716983);

                    // Only a successful write clears Modified; a failure posts an ErrorState entry
                    // through Defer.BeginInvoke instead of adding it from the pool thread.
                    if (saved)
                        Modified = false;
                    else
                        Defer.BeginInvoke(1, () => ErrorState.Add(new CALVETO.Framework.FailInfo(591671655, TimeSpan.FromSeconds(20d), 8489620, PropertySystemCommunication.DecodeString4(1169477238), new object[0])));
                }
                catch
                {
                    // An exception during the write is reported the same deferred way, with its
                    // own code.
                    Defer.BeginInvoke(1, () => ErrorState.Add(new CALVETO.Framework.FailInfo(591671655, TimeSpan.FromSeconds(20d), 5165551, PropertySystemCommunication.GetDecodedString(257380094), new object[0])));
                }
            }

            Triggered = Interlocked.Decrement(ref Triggered);
        }

        internal IEnumerable<TextRecord> GetTextRecords()
        {
            List<TextRecord> Data = new List<TextRecord>();

            // Records are built only when the index item has no icon, otherwise the list stays
            // empty; each link of each page gives one record, so 2 pages with 3 links each give 6
            // records.
            if (!GetIndexItem().hasIcon)
                foreach (var page in this)
                    foreach (var link in page)
                        Data.Add(new TextRecord
                            {
                                ShellPath = new ShellPathInfo(GetShellPath().Parent),
                                CollectionName = GetShellPath().Name,
                                CollectionId = GetName(),
                                Page = page.Text,
                                LinkItemId = link.Id,
                                LinkItemHeader = link.Header,
                                Text = link.Text
                            });

            return Data;
        }

        internal void RestoreAfterDeserialize()
        {
            // UpdatingMode stays raised while the pages are rewired, and the finally block lowers
            // it and clears Modified, so a restore does not count as an edit.
            UpdatingMode++;
            try
            {
                if (pagesForMove != null)
                {
                    PageItem page;

                    for (int i = 0; i < pagesForMove.Length; i++)
                    {
                        page = pagesForMove[i];
                        page.OnAfterDeserialized();//Что бы работали события по OnAfterDeserialized().
                        page.Collection = this;//Для инициализации элементов Collection и если не заполнено в самих элементах.
                    }

                    // Clearing the field makes a second call do nothing.
                    pagesForMove = null;
                }
            }
            finally
            {
                UpdatingMode--;
                Modified = false;
            }
        }

        #endregion

        #region Constructors ========================================
        public LinkCollection()
        {
        }

        public LinkCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Each value is read under the same key GetObjectData writes it with.
                CollectionName = (string)info.GetValue(PropertySystemCommunication.DecodeString2(2134921524), typeof(string));
                Revision = info.GetInt64(PropertySystemCommunication.GetCachedString(329906937));
                pagesForMove = info.GetValue(PropertySystemCommunication.DecodeLiteral(703277073), typeof(PageItem[])) as PageItem[];
                metadata = info.GetValue(PropertySystemCommunication.GetCachedString2(1875512765), typeof(SerializableDictionary<string, string>)) as SerializableDictionary<string, string>;

                // The handler is attached here and in the shell-path constructor; the
                // parameterless constructor does not attach it.
                base.PropertyChanged += new PropertyChangedEventHandler(LinkCollection_PropertyChanged);
            }
            finally
            {
                // This runs even when reading fails, and the exception still propagates.
                UpdatingMode = 0;
                Modified = false;
            }
        }
        internal LinkCollection(ShellPathInfo shellPath, bool readOnly = false)
        {
            // SetShellPath and SetName raise their notifications before the PropertyChanged
            // handler is attached below, so these do not become messages.
            this.SetShellPath(shellPath);
            this.SetName(Guid.NewGuid().ToString());
            this.ReadOnly = readOnly;
            UpdatingMode = 0;

            base.PropertyChanged += new PropertyChangedEventHandler(LinkCollection_PropertyChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // View is cleared before the base disposes.
            View = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Serializa.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(PropertySystemCommunication.DecodeString2(2134921524), GetName());
            info.AddValue(PropertySystemCommunication.GetCachedString(329906937), Revision);

            // The pages are stored as an array snapshot, which the serialization constructor reads
            // back into pagesForMove.
            info.AddValue(PropertySystemCommunication.DecodeLiteral(703277073), this.ToArray());
            info.AddValue(PropertySystemCommunication.GetCachedString2(1875512765), metadata);
        }

        public override string ToString()
        {
            // Builds the name, then separator text, the item count and closing text.
            return GetName() + PropertySystemCommunication.DecryptString2(1569802142) + Count.ToString() + PropertySystemCommunication.DecryptString(1613836374);
        }
        #endregion
    }
}
