/*
 * Builds the favorites tab pages from the user's Favorites folder and rebuilds them whenever that
 * folder changes. The constructor sets FavoritesPath, whose setter points a FileSystemWatcher at
 * the folder, then posts ResetAll through Defer. ResetAll clears the list, adds one page for the
 * root folder's own .URL files and one page per top-level subfolder. Each subfolder page gets a
 * LinkEditorForm for the subfolder and one for every folder found beneath it. Every watcher event
 * posts ResetAll again, so any edit inside the tree leads to a full rebuild.
 */
using CALVETO.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ShellShortcuts;
using WebLinkCollection;
namespace Localization
{
    internal sealed class FavoriteLinksCollection : TabPageList
    {

        ShellPathInfo _rootPath;
        /// <summary>
        /// The backing field is only replaced when the new value differs; a null value leaves the
        /// watcher on its previous path.
        /// </summary>
        private ShellPathInfo FavoritesPath
        {
            get
            {
                return this._rootPath;
            }
            set
            {
                if (value == this._rootPath) return;
                this._rootPath = value;
                if (this.FavoritesPath != null)
                {
                    try
                    {
                        // FileSystemWatcher.Path throws when the directory does not exist, and the
                        // empty catch below then leaves the watcher unchanged.
                        this.folderSysWatcher.Path = this.FavoritesPath.ShellName;
                        this.folderSysWatcher.Filter = "*.*";
                        // Each handler is removed before it is added, so setting the path again
                        // does not attach it twice and fire ResetAll twice per event.
                        this.folderSysWatcher.Changed -= new System.IO.FileSystemEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Changed += new System.IO.FileSystemEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Created -= new System.IO.FileSystemEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Created += new System.IO.FileSystemEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Deleted -= new System.IO.FileSystemEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Deleted += new System.IO.FileSystemEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Renamed -= new System.IO.RenamedEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.Renamed += new System.IO.RenamedEventHandler(this.OnFolderChange);
                        this.folderSysWatcher.EnableRaisingEvents = true;
                    }
                    catch { }
                }
            }
        }
 
        System.IO.FileSystemWatcher folderSysWatcher = new System.IO.FileSystemWatcher() { IncludeSubdirectories = true };
        private void OnFolderChange(object sender, System.IO.FileSystemEventArgs e)
        {
            // Every change, create, rename or delete event queues a full rebuild, posted the same way as
            // the constructor posts it.
            ShellShortcuts.Defer.Post(1, new Action(this.ResetAll), 8861576L, ShellShortcuts.Defer.Priority.Normal);
        }

        /// <summary>
        /// With recursive false only the folder's own .URL files are read; with recursive true
        /// every folder under it gets its own LinkEditorForm, all tied to the one TabPageView
        /// created here.
        /// </summary>
        void AddFavoritesCollection(ShellPathInfo folder, bool recursive)
        {
            var page = new TabPageView()
            {
                Text = folder.GetDisplayName(0x8001),
                Image = (folder != this.FavoritesPath ? LocalizedText.FolderIcon : LocalizedText.FavoritesIcon),
                Aggregator = this.Host
            };
            this.Add(page);
            if (recursive)
            {
                // Nesting depth per folder; the starting folder is never stored, so TryGetValue
                // leaves level at 0 for it.
                Dictionary<ShellPathInfo, int> dictLevelFound = new Dictionary<ShellPathInfo, int>();
                Func<ShellPathInfo, IEnumerable<ShellPathInfo>> recurse =
                    (root) =>
                    {
                        var level = 0;
                        dictLevelFound.TryGetValue(root, out level);
                        // Each .URL file becomes three lines: its full path, its URL and a blank
                        // separator line.
                        var sb = new StringBuilder();
                        var urlFiles = root.ToDirectoryInfo().GetFilesByExtensions(".URL");
                        for (var index = 0; index < urlFiles.Length; ++index)
                        {
                            var urlFile = new UrlFile(urlFiles[index].FullName);
                            sb.Append(urlFile.FullPath);
                            sb.Append(Environment.NewLine);
                            sb.Append(urlFile.URL);
                            sb.Append(Environment.NewLine);
                            sb.Append(Environment.NewLine);
                        }
                        var content = sb.ToString().Replace("Name=\"", "Title=\"").Trim();
                        // Depth example: the starting subfolder has level 0 and opens at level 1,
                        // its children are stored as 1 and open at 2, their children at 3.
                        var linkPage = new LinkEditorForm(this.Host, this, level + 1, root.GetDisplayName(0x8001), content);
                        linkPage.SetActiveTab(page);
                        // Children are sorted by display name, and each is given a depth one
                        // deeper than its parent before being returned for the walk to visit.
                        var children = root.ShellSubdirectories().OrderBy(child => child.GetDisplayName(0x8001));
                        foreach (var child in children)
                        {
                            dictLevelFound[child] = level + 1;
                        }
                        return children;
                    };
                // The walk keeps calling recurse on every child it returns, with 1000 passed as
                // its third argument.
                CALVETO.Framework.RecursivelyWalk.Go(folder, recurse, 1000);
                return;
            }
            StringBuilder sb1 = new StringBuilder();
            var files = folder.ToDirectoryInfo().GetFilesByExtensions(".URL");
            for (var index = 0; index < files.Length; ++index)
            {
                var asJ = new ShellShortcuts.UrlFile(files[index].FullName);
                sb1.Append(asJ.FullPath);
                sb1.Append(Environment.NewLine);
                sb1.Append(asJ.URL);
                sb1.Append(Environment.NewLine);
                sb1.Append(Environment.NewLine);
            }
            // This branch does not trim the text and uses the folder's ShellName rather than its
            // display name for the form.
            string finalXML = sb1.ToString().Replace("Name=\"", "Title=\"");
            var xwp = new LinkEditorForm(this.Host, this, 1, folder.ShellName, finalXML);
            xwp.SetActiveTab(page);
        }
        public FavoriteLinksCollection(MainForm2 host) : base(host)
        {
            try
            {
                // If the Favorites path cannot be resolved, the catch skips the first rebuild, and
                // no page is built until ResetAll is called again.
                this.FavoritesPath = Environment.GetFolderPath(Environment.SpecialFolder.Favorites).GetShellPathInfo();
                ShellShortcuts.Defer.Post(1, new Action(this.ResetAll), 8861576L, ShellShortcuts.Defer.Priority.Normal);
            }
            catch { }
        }
        protected internal override void ResetAll()
        {
            ShellPathInfo[] MergedWLCFiles;
            try
            {
                // Clearing first keeps repeated rebuilds from each event from piling up duplicate
                // pages.
                this.Clear();
                // The root is added non-recursively because each of its subfolders is walked
                // separately in the loop below.
                this.AddFavoritesCollection(this.FavoritesPath, false);
                MergedWLCFiles = this.FavoritesPath.ShellSubdirectories();
                foreach (ShellPathInfo WLCFile in MergedWLCFiles)
                {
                    this.AddFavoritesCollection(WLCFile, true);
                }
                // Listeners are notified only after every page is added; if any step throws, the
                // catch swallows it and NotifyChanged is skipped.
                this.NotifyChanged();
            }
            catch
            {
            }
        }

    }//End of class FavoriteLinksCollection




}//End of Namespace Localization
