using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CALVETO.Framework;
using CALVETO.Organizer;
using Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// The program's hub: the locations (folders that hold collection files) the user works with, their
    /// stored values, the settings and the registry of open windows. It is saved to DataFile, with
    /// BackupFile as the write-back copy, and read back by MainForm.LoadController.
    /// </summary>
    [Serializable]
    public class Controller : OrgController, ISerializable
    {
        const int FileSignature = 544266521;

        public static PathInfo DataFile
        {
            get { return AppSettings.DataPath.Combine("Locations.dat"); }
        }

        public static PathInfo BackupFile
        {
            get { return AppSettings.DataPath.Combine("Locations.dat.backup"); }
        }

        [NonSerialized]
        MainForm mainForm;
        [NonSerialized]
        LinkSettings settings;
        ShellPathInfo[] storedLocations;
        IndexItem[][] storedItems;

        public Controller(MainForm mainForm)
        {
            this.mainForm = mainForm;
            if (mainForm != null)
            {
                watcher = new ToolboxDaemon(this);
                EventRaiseMessage += mainForm.RaiseMessage;
            }
        }

        protected Controller(SerializationInfo info, StreamingContext context)
        {
            storedLocations = (ShellPathInfo[])info.GetValue("Locations", typeof(ShellPathInfo[]));
            storedItems = (IndexItem[][])info.GetValue("Items", typeof(IndexItem[][]));
            Vault = (Vault)info.GetValue("Vault", typeof(Vault));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Locations", this.Select(index => index.FolderPath).ToArray());
            info.AddValue("Items", this.Select(index => { lock (index.Sync) return index.OfType<IndexItem>().ToArray(); }).ToArray());
            info.AddValue("Vault", Vault);
        }

        /// <summary>
        /// Joins a controller read from its file to the main window, which then gets the messages of
        /// the locations and their collections, starts watching the toolbox's hotkeys (the main
        /// window's OnClosing stops it) and rebuilds its locations, each with its saved items.
        /// </summary>
        public void OnAfterDeserialized(MainForm mainForm)
        {
            this.mainForm = mainForm;
            watcher = new ToolboxDaemon(this);
            EventRaiseMessage += mainForm.RaiseMessage;
            for (int i = 0; i < storedLocations.Length; i++)
                ((Index)GetIndex(storedLocations[i], true)).Stored = storedItems[i];
            storedLocations = null;
            storedItems = null;
            Modified = false;
        }

        protected override OrgIndex NewIndex()
        {
            return new Index();
        }

        internal LinkSettings GetSettings()
        {
            if (settings == null)
                settings = new LinkSettings(this, IntPtr.Zero);
            return settings;
        }

        [NonSerialized]
        FormsController forms;

        /// <summary>
        /// The open windows of the program.
        /// </summary>
        public FormsController Forms
        {
            get
            {
                if (forms == null)
                    forms = new FormsController();
                return forms;
            }
        }

        public MainForm GetMainForm()
        {
            return mainForm;
        }

        [NonSerialized]
        CollectionView browserForm;

        /// <summary>
        /// The window that shows collections; made when first needed, and again after it was closed.
        /// </summary>
        public CollectionView BrowserForm
        {
            get
            {
                if (browserForm == null || browserForm.IsDisposed)
                    browserForm = new CollectionView(this);
                return browserForm;
            }
        }

        [NonSerialized]
        ToolboxDaemon watcher;

        /// <summary>
        /// Watches the hotkeys and mouse gestures that open the toolbox window.
        /// </summary>
        public ToolboxDaemon Watcher
        {
            get
            {
                if (watcher == null || watcher.disposed)
                    watcher = new ToolboxDaemon(this);
                return watcher;
            }
        }

        [NonSerialized]
        Index mainFormSelectedIndex;

        /// <summary>
        /// The location chosen in the main window's location selector; choosing it reads its folder's
        /// collection files.
        /// </summary>
        public Index MainFormSelectedIndex
        {
            get { return mainFormSelectedIndex; }
            set
            {
                mainFormSelectedIndex = value;
                if (value != null)
                    value.Update();
            }
        }

        /// <summary>
        /// Saves what changed: the settings, the collections in memory, and the locations with their
        /// stored values; each location brings its collections' speed-dial lists and search index up
        /// to date (Index.Activator).
        /// </summary>
        public void Activator()
        {
            GetSettings().SaveToFile();
            foreach (Index index in this.OfType<Index>().ToArray())
            {
                IndexItem[] items;
                lock (index.Sync)
                    items = index.OfType<IndexItem>().ToArray();
                foreach (IndexItem item in items)
                {
                    // As the program's other lists save themselves (GrabList.SaveChanges): not
                    // again while the failure of the last try is current.
                    LinkCollection collection = item.GetLinkCollection(false);
                    if (collection != null && collection.ErrorState.CurrentFailure == null)
                        collection.SaveInBackground();
                }
                index.Activator();
            }
            // A location is modified when its list or one of its items changed (a favourite).
            if (!Modified && !this.Any(index => index.Modified))
                return;
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, this);
                DataFile.TryCreateParentDirectory();
                if (WriteToFile(stream, null, DataFile, BackupFile, FileSignature))
                {
                    Modified = false;
                    foreach (OrgIndex index in this)
                        index.Modified = false;
                }
            }
        }
    }
}
