/*
 * Mirrors the Windows Favorites folder as tab pages of bookmark boxes and keeps them current. The
 * constructor points a recursive FileSystemWatcher at Favorites through the FavoritesPath setter
 * and queues a first load, and every later file event queues the same reload. TryDataUpdate clears
 * the adapter, then adds one page for the root and one per top-level subfolder, each built by
 * UpdateBookmarks from BookmarksText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;


using System.Resources;

using DevExpress.XtraBars;

using System.IO;

using CALVETO;
using CALVETO.Framework;

using Microsoft.Win32;


using System.Collections.ObjectModel;

namespace WebLinkCollection
{
    public class BookmarksAdapterIE : BookmarksAdapter
    {
        /// <summary>
        /// Covers the whole Favorites tree, subfolders included; created in the constructor and set
        /// up only by the FavoritesPath setter.
        /// </summary>
        private FileSystemWatcher watcher;
        private ShellPathInfo _favoritesPath;

        private ShellPathInfo FavoritesPath
        {
            get { return _favoritesPath; }
            set 
            {
                // Assigning the same path again returns early, so the handlers below are not
                // attached a second time.
                if (_favoritesPath == value) return;

                _favoritesPath = value;
      
                if (FavoritesPath != null)
                {
                    // If the path is rejected, the exception is swallowed before
                    // EnableRaisingEvents is reached, so no file events will trigger reloads.
                    try
                    {
                        watcher.Path = FavoritesPath;

                        watcher.Created += watcher_Event;
                        // Deleted, Renamed and Changed are each detached before being attached,
                        // keeping one handler per event.
                        watcher.Deleted -= watcher_Event;
                        watcher.Deleted += watcher_Event;
                        watcher.Renamed -= watcher_Event;
                        watcher.Renamed += watcher_Event;
                        watcher.Changed -= watcher_Event;
                        watcher.Changed += watcher_Event;

                        watcher.EnableRaisingEvents = true;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Every create, delete, rename or change anywhere under Favorites queues a full rebuild through Defer
        /// rather than rebuilding on the watcher thread.
        /// </summary>
        void watcher_Event(object sender, FileSystemEventArgs e)
        {
            Defer.Post(1, TryDataUpdate);
        }

        /// <summary>
        /// Reads only the folder's own .url files, not its subfolders: per shortcut it writes the
        /// name line, the URL line and a blank line, so two shortcuts give six lines. The Replace
        /// then rewrites any "[InternetShortcut]" header line in that text to "[Desktop Entry]". An
        /// empty folder yields an empty string.
        /// </summary>
        private static string BookmarksText(ShellPathInfo folder)
        {
            StringBuilder sb = new StringBuilder();

            FileInfo[] fileInfos = folder.FilesOfExtensions(".url");
            foreach (FileInfo current in fileInfos)
            {
                UrlFile urlFile = new UrlFile(current.FullName);

                sb.Append(urlFile.Name);
                sb.Append(Environment.NewLine);

                sb.Append(urlFile.URL);
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
            }

            return sb.ToString().Replace("[InternetShortcut]\r\n", "[Desktop Entry]\r\n");
        }

        /// <summary>
        /// Adds one page per call, with the drive icon only for the Favorites root. With
        /// makePageBox false the page gets one level-1 box of the folder's own shortcuts; with true
        /// the subtree is walked and each folder gets a box on this same page.
        /// </summary>
        private void UpdateBookmarks(   ShellPathInfo folder
                                      , bool makePageBox)
        {
            TabPageView page = new TabPageView()
            {
                Text = folder.ShellName,
                ImageSource = folder == FavoritesPath 
                                              ? Properties.Resources.Drive 
                                              : Properties.Resources.Folder,
                Aggregator = Collection
            };

            this.Add(page);

            if (!makePageBox)
            {
                BookmarksBoxView box = new BookmarksBoxView(
                                                              Collection
                                                            , this
                                                            , 1
                                                            , folder.ShellName
                                                            , BookmarksText(folder))
                {
                    TabPageView = page
                };
                return;
            }

            // Depth of each queued subfolder. The start folder is not in it, so TryGetValue leaves
            // 0 and it gets level 1; its children are stored as 1 and boxed at level 2,
            // grandchildren at 3.
            Dictionary<ShellPathInfo, int> actions = new Dictionary<ShellPathInfo, int>();
            RecursivelyWalk.Go( folder
                              , x =>
                                {
                                    int level = 0;
                                    actions.TryGetValue(x, out level);

                                    string text = BookmarksText(x);
                                    
                                    BookmarksBoxView widget = new BookmarksBoxView(
                                                                                                  Collection
                                                                                                , this
                                                                                                , level + 1
                                                                                                , x.ShellName
                                                                                                , text)
                                    {
                                        TabPageView = page
                                    };

                                    ShellPathInfo[] shellSubdirectories = x.ShellSubdirectories();
                                    // The sort fixes the order in which children are handed to the
                                    // walker, and each child's depth is stored before it is
                                    // returned.
                                    IOrderedEnumerable<ShellPathInfo> ordered = shellSubdirectories.OrderBy(y => y.ShellName);
                                    foreach (ShellPathInfo current in ordered)
                                    {
                                        actions[current] = level + 1;
                                    }

                                    return ordered;
                                }
                                , 1000);
        }

        protected internal override void TryDataUpdate()
        {
            // Any exception after Clear is swallowed, leaving the adapter partly rebuilt and
            // OnDataUpdate not raised.
            try
            {
                Clear();
                UpdateBookmarks(FavoritesPath, false);

                ShellPathInfo[] shellSubdirectories = FavoritesPath.ShellSubdirectories();
                int k = 0;
                while (k < shellSubdirectories.Length)
                {
                    ShellPathInfo folder = shellSubdirectories[k];
                    UpdateBookmarks(folder, true);
                    k++;
                }

                OnDataUpdate();
            }
            catch
            {
            }
        }
        
        public BookmarksAdapterIE(BookmarksVirtualCollection collection)
            : base(collection)
        {
            // The watcher must exist before FavoritesPath is assigned, because the setter
            // configures it.
            this.watcher = new FileSystemWatcher()
            {
                IncludeSubdirectories = true
            };

            try
            {
                this.FavoritesPath = new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.Favorites));
                Defer.Post(1, TryDataUpdate);
            }
            catch { }
        }
    }
}
