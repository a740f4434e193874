using System;
using System.IO;
using System.Linq;
using CALVETO.Framework;
using CALVETO.Organizer;

namespace WebLinkCollection
{
    /// <summary>
    /// One location of the organizer: a folder that holds collection files (".links"), one
    /// IndexItem per file. Update brings the items in line with the files on disk.
    /// </summary>
    public partial class Index : OrgIndex
    {
        /// <summary>
        /// Extension of the collection files (as MainForm.CommandOpenFile tests it).
        /// </summary>
        public const string CollectionFileExtension = ".links";


        /// <summary>
        /// The folder's name, as shown for the location.
        /// </summary>
        public string Name
        {
            get { return FolderPath == null ? null : FolderPath.FileName; }
        }

        /// <summary>
        /// Full path of the folder that holds the collection files.
        /// </summary>
        public string LinkDirectoryFullName
        {
            get { return FolderPath == null ? null : FolderPath.Path; }
        }

        /// <summary>
        /// Folder for the location's derived data, below the location's folder.
        /// </summary>
        public ShellPathInfo CacheFolder
        {
            get { return FolderPath == null ? null : FolderPath.Combine(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379891)); }
        }

        /// <summary>
        /// The item of the collection file at the given path (case-insensitive), or null.
        /// </summary>
        public IndexItem FindItem(string path)
        {
            if (path == null)
                return null;
            lock (Sync)
            {
                return this.OfType<IndexItem>().FirstOrDefault(item => item.File != null
                    && string.Equals(item.File.Path, path, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Reads the folder: a new IndexItem for each collection file not yet listed, and the
        /// items whose file is gone are removed. A missing folder leaves the list empty.
        /// </summary>
        public override void Update()
        {
            string folder = LinkDirectoryFullName;
            string[] files = new string[0];
            try
            {
                if (folder != null && Directory.Exists(folder))
                    files = Directory.GetFiles(folder, "*" + CollectionFileExtension)
                        .Where(f => string.Equals(System.IO.Path.GetExtension(f), CollectionFileExtension, StringComparison.OrdinalIgnoreCase))
                        .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                        .ToArray();
            }
            catch
            {
            }

            Watch(folder);
            lock (Sync)
            {
                foreach (IndexItem gone in this.OfType<IndexItem>()
                    .Where(item => item.File == null || !files.Contains(item.File.Path, StringComparer.OrdinalIgnoreCase))
                    .ToArray())
                {
                    gone.Index = null;
                }
                foreach (string file in files)
                {
                    if (FindItem(file) == null)
                    {
                        // Parsed, so the item has its shell item (for the shell's menu of it); a
                        // file gone since the folder was read is left out.
                        try
                        {
                            IndexItem item = Stored.FirstOrDefault(saved => string.Equals(saved.File.FileName, System.IO.Path.GetFileName(file), StringComparison.OrdinalIgnoreCase));
                            if (item != null)
                            {
                                Stored = Stored.Where(saved => saved != item).ToArray();
                                item.OnAfterDeserialized(FolderPath);
                            }
                            else
                                item = new IndexItem(new ShellPathInfo(file, null, null, null));
                            item.Index = this;
                            AttachLinkInfoList(item);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The items of the location as the controller saved them (title, note, favourite, the states
        /// of the speed-dial list and of the search index): the item of a file listed again.
        /// </summary>
        internal IndexItem[] Stored = new IndexItem[0];

        FileSystemWatcher watcher;

        /// <summary>
        /// Keeps the list in line with the folder: a collection file made, deleted or renamed there
        /// (by the shell or the program) reads the folder again on the main window's thread.
        /// </summary>
        void Watch(string folder)
        {
            if (watcher != null && watcher.Path == folder)
                return;
            if (watcher != null)
                watcher.Dispose();
            watcher = null;
            if (folder == null || !Directory.Exists(folder))
                return;
            watcher = new FileSystemWatcher(folder, "*" + CollectionFileExtension);
            FileSystemEventHandler changed = (sender, e) => CALVETO.Defer.BeginInvoke(1, Update);
            watcher.Created += changed;
            watcher.Deleted += changed;
            watcher.Renamed += (sender, e) => changed(sender, e);
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// The location as a value box shows it: its folder's name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        LuceneController luceneController;

        /// <summary>
        /// The search index of the location's collections; made when first needed.
        /// </summary>
        public LuceneController ForceLuceneController()
        {
            // The folder is handed on with its file-system path in each of its forms, since the
            // controller reads its index folders through the parse form.
            if (luceneController == null && FolderPath != null && FolderPath.IsDirectory())
                luceneController = new LuceneController(new ShellPathInfo(FolderPath.Path, FolderPath.Path, FolderPath.Path, null));
            return luceneController;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && watcher != null)
            {
                watcher.Dispose();
                watcher = null;
            }
            if (disposing && luceneController != null)
            {
                luceneController.Dispose();
                luceneController = null;
            }
            base.Dispose(disposing);
        }
    }
}
