/*
 * Keeps one saved link collection's index entry. It holds the entry's title, note, favorite flag
 * and revision counters, and persists them through ISerializable. It loads the collection's file
 * on demand, links the collection and its link list back to the entry, and holds an optional host
 * control and icon data. Changes arriving as messages through RaiseMessage are mirrored into its
 * own properties. Its own property changes are forwarded outward via LiveUpdateInfo. After
 * deserialization, OnAfterDeserialized must be called to place the file in its directory and
 * subscribe to its own property changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Localization;
using CALVETO.Framework;
using CALVETO.Organizer;

namespace WebLinkCollection
{

    [XmlRoot("Collection")]
    [Serializable]
    public partial class IndexItem : OrgIndexItem, ISerializable
    {
        public IndexItem()
        {
            // Starts in the unmodified state, so building the object is not itself a change to
            // save.
            this.UpdatingMode = 0;
            base.Modified = false;
            base.PropertyChanged += new PropertyChangedEventHandler(this.object_PropertyChanged);
        }

        public IndexItem(ShellPathInfo file_path)
        {
            // The finally block resets the update mode and Modified flag even when building the
            // path throws.
            try
            {
                this.File = new ShellPathInfo(file_path, new string[0]);
                base.PropertyChanged += new PropertyChangedEventHandler(this.object_PropertyChanged);
            }
            finally
            {
                this.UpdatingMode = 0;
                base.Modified = false;
            }
        }

        public IndexItem(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The saved full path is used for every ShellPathInfo argument here;
                // OnAfterDeserialized later keeps only its file name.
                string path = info.GetString("Path");
                this.File = new ShellPathInfo(path, path, path, (string)null);
                this.Title = info.GetString("Title");
                this.Note = info.GetString("Note");
                this.CollectionContentStateID = info.GetInt64("CollectionContentStateID");
                this.LinkInfoList_CollectionContentStateID = info.GetInt64("LinkInfoList_CollectionContentStateID");
                this.IndexedCollectionContentStateID = info.GetInt64("IndexedCollectionContentStateID");
                // GetInt64 and GetBoolean throw when a key is absent, so data saved without these
                // two values still loads, keeping the field defaults (-1 and false).
                try
                {
                    this.IndexedLinkInfoListStateID = info.GetInt64("IndexedLinkInfoListStateID");
                }
                catch
                {
                }
                try
                {
                    this.Favorite = info.GetBoolean("Favorite");
                }
                catch
                {
                }
            }
            finally
            {
                this.UpdatingMode = 0;
                base.Modified = false;
            }
        }

        /// <summary>
        /// Routes four message ids to their handlers, then always passes the message to the base
        /// class. The message RaiseEvent_RetranslateCollectionError sends carries
        /// EventID_RetranslateCollectionError, which matches no branch here. It therefore goes
        /// straight to the base call without looping.
        /// </summary>
        public override void RaiseMessage(MessageInfo info)
        {
            int id = info.Id;
            if (id != 57663028)
            {
                if (id != 591671655)
                {
                    if (id != 1123620)
                    {
                        if (id == 581611727)
                        {
                            this.object_LinkInfoList_PropertyChanged((LinkInfoList)info.Object, (PropertyChangedEventArgs)info.Data);
                        }
                    }
                    else
                    {
                        this.object_PropertyChanged((LinkCollection)info.Object, (PropertyChangedEventArgs)info.Data);
                    }
                }
                else
                {
                    this.RaiseEvent_RetranslateCollectionError((LinkCollection)info.Object, info.Command);
                }
            }
            else
            {
                this.object2_PropertyChanged((PropertyChangedEventArgs)info.Data);
            }
            base.RaiseMessage(info);
        }

        public bool Favorite
        {
            get
            {
                return this.favorite;
            }

            set
            {
                // Raises a change only on an actual change, so setting the same value twice sends
                // one notification.
                if (!(value == this.favorite))
                {
                    this.favorite = value;
                    base.OnPropertyChanged("Favorite", true);
                }
            }
        }

        /// <summary>
        /// The collection's title; until one is set it is the file's name.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title ?? base.Name;
            }

            set
            {
                // Compares with the stored field, not the getter. With no title set, assigning the
                // current Name still stores it and raises a change; assigning null restores the
                // fallback.
                if (value != this.title)
                {
                    this.title = value;
                    base.OnPropertyChanged("Title", true);
                }
            }
        }

        /// <summary>
        /// The collection of this file. With load, a collection not yet in memory is read from the
        /// file (a new empty one when there is no file yet); without it, only the loaded one is
        /// returned. A file that exists but cannot be read gives an empty read-only collection, so
        /// nothing overwrites it.
        /// </summary>
        internal LinkCollection GetLinkCollection(bool load = true)
        {
            LinkCollection collection = this.linkCollection;
            // Fast path without the lock; the check is repeated under the lock so two threads
            // cannot both read the file.
            if (collection != null || !load)
            {
                return collection;
            }
            lock (this.Sync)
            {
                if (this.linkCollection != null)
                {
                    return this.linkCollection;
                }
                ShellPathInfo path = this.File;
                bool exists = System.IO.File.Exists(path.Path);
                if (exists)
                {
                    try
                    {
                        // Any read error is swallowed and leaves collection null, falling through
                        // to the empty collection below.
                        collection = BaseDataList<PageItem>.ReadFromFile<LinkCollection>(path.Path, 1731716983);
                        if (collection != null)
                        {
                            collection.SetShellPath(path);
                            collection.RestoreAfterDeserialize();
                        }
                    }
                    catch
                    {
                        collection = null;
                    }
                }
                if (collection == null)
                {
                    // Example: a file that exists but fails to read gives exists = true, so the
                    // new empty collection is read-only. A missing file on an item that is not
                    // read-only gives a writable one.
                    collection = new LinkCollection(path, exists || base.ReadOnly);
                }
                // Assigning through Collection also links the collection back to this item.
                this.Collection = collection;
                return collection;
            }
        }

        public string Note
        {
            get
            {
                return this.note;
            }

            set
            {
                if (value != this.note)
                {
                    this.note = value;
                    base.OnPropertyChanged("Note", true);
                }
            }
        }

        public long CollectionContentStateID
        {
            get
            {
                return this.collectionContentStateID;
            }

            set
            {
                if (value != this.collectionContentStateID)
                {
                    this.collectionContentStateID = value;
                    base.OnPropertyChanged("CollectionContentStateID", true);
                }
            }
        }

        public long LinkInfoList_CollectionContentStateID
        {
            get
            {
                return this.linkInfoList_CollectionContentStateID;
            }

            set
            {
                if (value != this.linkInfoList_CollectionContentStateID)
                {
                    this.linkInfoList_CollectionContentStateID = value;
                    base.OnPropertyChanged("LinkInfoList_CollectionContentStateID", true);
                }
            }
        }

        public long IndexedCollectionContentStateID
        {
            get
            {
                return this.indexedCollectionContentStateID;
            }

            set
            {
                if (value != this.indexedCollectionContentStateID)
                {
                    this.indexedCollectionContentStateID = value;
                    base.OnPropertyChanged("IndexedCollectionContentStateID", true);
                }
            }
        }

        public long IndexedLinkInfoListStateID
        {
            get
            {
                return this.indexedLinkInfoListStateID;
            }

            set
            {
                if (value != this.indexedLinkInfoListStateID)
                {
                    this.indexedLinkInfoListStateID = value;
                    base.OnPropertyChanged("IndexedLinkInfoListStateID", true);
                }
            }
        }

        /// <summary>
        /// Returns the stored array itself; callers share it with this item.
        /// </summary>
        internal byte[][] GetIconBytes()
        {
            return this.pasted_icon_id;
        }

        internal void SetIconBytes(byte[][] value)
        {
            this.pasted_icon_id = value;
            // Keeps hasIcon in step with whether icon data is present.
            this.hasIcon = (this.pasted_icon_id != null);
        }

        /// <summary>
        /// An empty file clears icon data and location only when data is present, so repeated
        /// clears raise no notification. A non-empty file replaces the data with the result of
        /// PayloadCodec.DeriveKeys and stores the location.
        /// </summary>
        internal void Load(string file, string location)
        {
            if (string.IsNullOrEmpty(file))
            {
                if (this.GetIconBytes() != null)
                {
                    this.SetIconBytes(null);
                    this.SetLocation(null);
                    this.hasIcon = false;
                    base.OnPropertyChanged("pasted_icon_id", true);
                }
            }
            else
            {
                this.SetIconBytes(PayloadCodec.DeriveKeys(file, 4, 50));
                this.SetLocation(location);
                this.hasIcon = true;
                base.OnPropertyChanged("pasted_icon_id", true);
            }
            // Marks the collection as modified only if it is already in memory; it is not read
            // from disk just for this.
            LinkCollection collection = this.GetLinkCollection(false);
            if (collection != null)
            {
                collection.Modified = true;
            }
        }

        internal string GetLocation()
        {
            return this.pastedFaviconUrl;
        }

        private void SetLocation(string value)
        {
            this.pastedFaviconUrl = value;
        }

        internal Control GetHostControl()
        {
            return this.hyperlinkForm;
        }

        /// <summary>
        /// Replacing the control disposes the previous one unless it is already disposed; the new
        /// control is never disposed here. Passing null disposes the current control.
        /// </summary>
        internal void SetHostControl(Control value)
        {
            if (value != this.hyperlinkForm)
            {
                Control m_hyperlinkForm = this.hyperlinkForm;
                this.hyperlinkForm = value;
                if (m_hyperlinkForm != null && !m_hyperlinkForm.IsDisposed)
                {
                    m_hyperlinkForm.Dispose();
                }
            }
        }

        [XmlIgnore]
        internal LinkCollection Collection
        {
            get
            {
                return this.linkCollection;
            }

            // Double-checked under the item's lock, which is taken before the collection's own
            // lock. The old collection is unlinked from this item and the new one linked to it, so
            // at most one loaded collection points back here.
            set
            {
                if (value != this.linkCollection)
                {
                    lock (this.Sync)
                    {
                        if (value != this.linkCollection)
                        {
                            LinkCollection previous = this.linkCollection;
                            this.linkCollection = value;
                            if (previous != null)
                            {
                                lock (previous.Sync)
                                {
                                    previous.SetIndexItem(null);
                                }
                            }
                            if (this.linkCollection != null)
                            {
                                lock (this.linkCollection.Sync)
                                {
                                    this.linkCollection.SetIndexItem(this);
                                }
                            }
                        }
                    }
                }
            }
        }

        [XmlIgnore]
        internal LinkInfoList LinkInfoList
        {
            get
            {
                return this.linkInfoList;
            }

            // Same pattern as Collection: item lock first, then the list's lock; the previous
            // list's back-reference is cleared before the new one is set.
            set
            {
                if (value != this.linkInfoList)
                {
                    lock (this.Sync)
                    {
                        if (value != this.linkInfoList)
                        {
                            LinkInfoList previous = this.linkInfoList;
                            this.linkInfoList = value;
                            if (previous != null)
                            {
                                lock (previous.Sync)
                                {
                                    previous.IndexItem = null;
                                }
                            }
                            if (this.linkInfoList != null)
                            {
                                lock (this.linkInfoList.Sync)
                                {
                                    this.linkInfoList.IndexItem = this;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler on this item's own PropertyChanged, which forwards each change as a message with
        /// EventID_PropertyChanged.
        /// </summary>
        private void object_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            LiveUpdateInfo.NotifyMessage(this, new MessageInfo
            {
                Id = EventID_PropertyChanged,
                Object = this,
                Data = e
            }, 202, 200);
        }

        /// <summary>
        /// Copies the link list's revision into this item whenever the list reports that its
        /// content changed.
        /// </summary>
        private void object_LinkInfoList_PropertyChanged(LinkInfoList sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CollectionContentStateID")
            {
                this.LinkInfoList_CollectionContentStateID = sender.CollectionContentStateID;
            }
        }

        /// <summary>
        /// A content change reported by this message clears IndexedLinkInfoListStateID to 0.
        /// </summary>
        private void object2_PropertyChanged(PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CollectionContentStateID")
            {
                this.IndexedLinkInfoListStateID = 0L;
            }
        }

        /// <summary>
        /// Mirrors collection changes into this item: a new shell path becomes File, a new access
        /// key becomes the base Id, and a new revision becomes CollectionContentStateID.
        /// </summary>
        private void object_PropertyChanged(LinkCollection sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ShellPath")
            {
                this.File = sender.GetShellPath();
            }
            else if (e.PropertyName == "AccessKey")
            {
                base.Id = sender.GetName();
            }
            else if (e.PropertyName == "CollectionContentStateID")
            {
                this.CollectionContentStateID = sender.GetRevision();
            }
        }

        /// <summary>
        /// Tells of a failure of the item's collection, or of its end (mode: the failure's command),
        /// as this item's message, so that a status panel showing the item looks again.
        /// </summary>
        private void RaiseEvent_RetranslateCollectionError(LinkCollection sender, int mode)
        {
            RaiseMessage(new MessageInfo(EventID_RetranslateCollectionError, mode, this, sender, false, false));
        }

        public void OnAfterDeserialized(ShellPathInfo parent_directory)
        {
            // The update mode is raised around the path change and lowered in finally, so it
            // returns to its prior value even if rebuilding the path throws.
            this.UpdatingMode++;
            try
            {
                // Keeps only the stored file name and places it under the given directory.
                this.File = new ShellPathInfo(parent_directory, new string[] { this.File.FileName });
                // Deserialization does not subscribe this handler, so each call here adds a
                // subscription.
                base.PropertyChanged += new PropertyChangedEventHandler(this.object_PropertyChanged);
            }
            finally
            {
                this.UpdatingMode--;
                base.Modified = false;
            }
        }

        /// <summary>
        /// Disposes the host control and any loaded collection before the base class; a collection
        /// never loaded is not read for this.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.SetHostControl(null);
            if (this.linkCollection != null)
            {
                this.linkCollection.Dispose();
            }
            base.Dispose(disposing);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Path", this.File.Path);
            // Saves the getter's value. An item without a title therefore stores its Name, and
            // after loading that name becomes a fixed title that no longer follows Name.
            info.AddValue("Title", this.Title);
            info.AddValue("Note", this.Note);
            info.AddValue("CollectionContentStateID", this.CollectionContentStateID);
            info.AddValue("LinkInfoList_CollectionContentStateID", this.LinkInfoList_CollectionContentStateID);
            info.AddValue("IndexedCollectionContentStateID", this.IndexedCollectionContentStateID);
            info.AddValue("IndexedLinkInfoListStateID", this.IndexedLinkInfoListStateID);
            info.AddValue("Favorite", this.Favorite);
        }

        /// <summary>
        /// Makes the title the text shown wherever the item is converted to a string.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }

        private bool favorite;

        private string note;

        private string title;

        private long collectionContentStateID = -1L;

        public const int EventIndexItemErrorInfo = 75980599;

        private TextTask _rssLoadedId;

        private TextTask _loadPastedIcon;

        private byte[][] pasted_icon_id;

        internal bool hasIcon;

        private Control hyperlinkForm;

        private LinkCollection linkCollection;

        private LinkInfoList linkInfoList;

        private long linkInfoList_CollectionContentStateID = -2L;

        private long indexedCollectionContentStateID = -1L;

        private DateTime lastTitleCheck;

        private string pastedFaviconUrl;

        /// <summary>
        /// Message id sent by RaiseEvent_RetranslateCollectionError.
        /// </summary>
        public const int EventID_RetranslateCollectionError = 1194243;

        /// <summary>
        /// Message id used when this item's property changes are forwarded.
        /// </summary>
        public const int EventID_PropertyChanged = 533651744;

        private long indexedLinkInfoListStateID = -1L;

    }
}
