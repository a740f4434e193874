/*
 * Reads a Chrome-format Bookmarks JSON file from the Default profile under the local application
 * data folder and rebuilds the adapter's collection from it as tab pages holding bookmark boxes.
 * The constructor sets the file path, which also points a FileSystemWatcher at that file, then
 * posts TryDataUpdate through Defer. Each change, creation or deletion of the file posts the same
 * update again, with the same identifiers. TryDataUpdate clears the collection, deserializes the
 * file into the nested DataContract types, and walks the bookmark_bar and other roots with
 * recursive_update, which adds one tab per root that received controls. OnDataUpdate is raised
 * after each attempt unless an exception is thrown first.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;


namespace WebLinkCollection
{
   public class BookmarksAdapterChrome : BookmarksAdapter
   {
      #region Type JSon_roots
      /// <summary>
      /// Only bookmark_bar and other are mapped, so the serializer ignores any other keys under
      /// roots.
      /// </summary>
      [DataContract]
      public class
      JSon_roots
      {
         #region Methods
         public
         JSon_roots ()
         {
         }
         #endregion
         #region Fields
         [DataMember ()]
         public
         JSon_bookmark_node bookmark_bar;
         [DataMember ()]
         public
         JSon_bookmark_node other;
         #endregion
      }
      #endregion
      #region Type JSon_bookmark_node
      /// <summary>
      /// A folder node carries children; a link node has type "url" and a url. The field names must
      /// match the JSON keys, since DataMember uses the field name.
      /// </summary>
      [DataContract ()]
      public class
      JSon_bookmark_node
      {
         #region Methods
         public
         JSon_bookmark_node ()
         {
         }
         #endregion
         #region Fields
         [DataMember ()]
         public
         string name;
         [DataMember ()]
         public
         string url;
         [DataMember ()]
         public
         string type;
         [DataMember ()]
         public
         JSon_bookmark_node[] children;
         #endregion
      }
      #endregion
      #region Type JSon_other
      [DataContract]
      public class
      JSon_other
      {
         public
         JSon_other ()
         {
         }
         [DataMember]
         public string name;
      }
      #endregion
      #region Types Bookmarks
      /// <summary>
      /// Top-level object of the file; only roots is read.
      /// </summary>
      [DataContract]
      public class
      JSon_Bookmarks
      {
         public
         JSon_Bookmarks ()
         {
         }
         [DataMember]
         public
         JSon_roots roots;
      }
      #endregion
      #region Properties
      /// <summary>
      /// The watcher starts disabled and is enabled only after shell_path_info_bookmarks_setter has
      /// given it a Path and Filter.
      /// </summary>
      FileSystemWatcher filesystem_bookmarks = new FileSystemWatcher ()
      {
         EnableRaisingEvents = false,
      };
      ShellPathInfo shell_path_info_bookmarks ;
      #endregion
      #region Methods
      public
      BookmarksAdapterChrome (BookmarksVirtualCollection collection)
         : base (collection)
      {
         // A failure while building the path or posting is swallowed, and then no initial load is
         // scheduled.
         try
         {
            shell_path_info_bookmarks_setter
               (
                  new ShellPathInfo
                  (
                     Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData)
                     ,  "Google",  "Chrome",  "User Data", "Default", "Bookmarks"
                     )
                  )
               );
            Defer.Post
               (
                  instance_id: 1,
                  action: TryDataUpdate
               ,  action_id: 8861576
               ,  priority: Defer.Priority.Normal
               );
         }
         catch {}
      }
      /// <summary>
      /// Watches the file's directory, filtered by the info's Name. Each handler is removed before
      /// it is added, so calling this again with a new path leaves one subscription per event
      /// rather than two.
      /// </summary>
      void shell_path_info_bookmarks_setter(ShellPathInfo v)
      {
         if (shell_path_info_bookmarks == v) return ;
         shell_path_info_bookmarks = v;
         if (shell_path_info_bookmarks != null)
         {
            #region Modify a handlers
            try
            {
               filesystem_bookmarks.Path = Path.GetDirectoryName (shell_path_info_bookmarks.Path);
               filesystem_bookmarks.Filter = shell_path_info_bookmarks.Name;
               filesystem_bookmarks.Changed -= new FileSystemEventHandler (filesystem_on_bookmarks_Changed);
               filesystem_bookmarks.Changed += new FileSystemEventHandler (filesystem_on_bookmarks_Changed);
               filesystem_bookmarks.Created -= new FileSystemEventHandler (filesystem_on_bookmarks_Changed);
               filesystem_bookmarks.Created += new FileSystemEventHandler (filesystem_on_bookmarks_Changed);
               filesystem_bookmarks.Deleted -= new FileSystemEventHandler (filesystem_on_bookmarks_Changed);
               filesystem_bookmarks.Deleted += new FileSystemEventHandler (filesystem_on_bookmarks_Changed);
               filesystem_bookmarks.EnableRaisingEvents = true;
            }
            catch
            {}
            #endregion // Modify a handlers
         }
      }
      #endregion
      #region Methods
      /// <summary>
      /// Clearing first means a missing file leaves the collection empty while OnDataUpdate is
      /// still raised. Malformed JSON makes ReadObject throw, which skips OnDataUpdate after the
      /// collection has already been cleared.
      /// </summary>
      protected internal
      override void TryDataUpdate()
      {
         try
         {
            Clear();
            if( shell_path_info_bookmarks.Exists())
            {
               #region Load bookmarks
               using
               (
                  FileStream
                  file_stream =
                  new FileStream
                  (
                     shell_path_info_bookmarks.Path, FileMode.Open, FileAccess.Read,
                     FileShare.Read
                  )
               )
               {
                  DataContractJsonSerializer
                  json_serializer= new DataContractJsonSerializer (typeof(JSon_Bookmarks));
                  JSon_Bookmarks bokkmarks = (JSon_Bookmarks) json_serializer.ReadObject (file_stream);
                  if (bokkmarks.roots != null)
                  {
                     if (bokkmarks.roots.bookmark_bar != null)
                     {
                        // Passing no tab makes each root build its own tab.
                        recursive_update (bokkmarks.roots.bookmark_bar, 1, null);
                     }
                     if (bokkmarks.roots.other != null)
                     {
                        recursive_update (bokkmarks.roots.other, 1, null);
                     }
                  }
               }
               #endregion
            }
            OnDataUpdate ();
         }
         catch { }
      }
      /// <summary>
      /// level is incremented on entry, so a root passed in with 1 is handled at level 2 and its
      /// subfolders at 3; the boxes get level-1, so 1 and 2 respectively. Nested folders reuse the
      /// root's tab, which is created only when tab_page_view is null.
      /// </summary>
      void recursive_update ( JSon_bookmark_node node, int level, TabPageView tab_page_view)
      {
         bool is_new_tab = false;
         level++;
         if( tab_page_view == null)
         {
            is_new_tab = true;
            tab_page_view = new TabPageView
            {
               Text= node.name,
               ImageSource= level==1? Properties.Resources.Drive : Properties.Resources.Folder,
               Aggregator= Collection
            };
         }
         #region BookmarkBox or TabPage
         // folder == BookmarkBox
         // tab_page== TabPageView
         int index_instert = tab_page_view.Controls.Count;
         bool is_bookmark_container = false;
         StringBuilder url_list= null;
         // index_instert is taken before the children are visited, so SetChildIndex below moves
         // this node's box ahead of the boxes that its subfolders add during the loop.
         if( node.children != null)
         {
            foreach (JSon_bookmark_node child in node.children)
            {
               // Anything not handled as a link is recursed into. A link node has no children, so
               // recursing into one of these links adds nothing, and it is skipped.
               if( child.type != "url" || child.url == "UNREADABLE_URL")
               {
                  recursive_update (child, level, tab_page_view);
                  continue;
               }
               if( url_list == null)
               {
                  is_bookmark_container = true;
                  url_list = new StringBuilder();
               }
               // Each entry is name, newline, url, tab. For links A/a and B/b this gives
               // "A⏎a\t⏎⏎B⏎b\t", and the Trim below drops the final tab.
               if( url_list.Length > 0)
               {
                  // Entries are parted by an empty line, as in the other adapters' boxes.
                  url_list.Append (Environment.NewLine + Environment.NewLine);
               }
               url_list.Append( child.name );
               url_list.Append(Environment.NewLine);
               url_list.Append( child.url);
               url_list.Append ("\t");
            }
         }
         // A box is made only when the node has at least one direct link, so a folder holding only
         // subfolders gets no box of its own.
         if( is_bookmark_container)
         {
            BookmarksBoxView
            box= new BookmarksBoxView ( Collection, this,  level -1, node.name, url_list.ToString().Trim());
            box.TabPageView= tab_page_view;
            BookmarksBoxView folder= box;
            tab_page_view.Controls.SetChildIndex( folder, index_instert);
         }
         #endregion // BookmarkBox or TabPage
         if( is_new_tab)
         {
            // A root whose tree produced no boxes is not added, so empty roots yield no tab.
            if( tab_page_view.Controls.Count > 0)
            {
               Add( tab_page_view);
            }
         }
      }
      #endregion
      #region Filesystem
      /// <summary>
      /// Changed, Created and Deleted all arrive here and post the same deferred update as the
      /// constructor, with identical instance and action ids.
      /// </summary>
      void filesystem_on_bookmarks_Changed (object sender, FileSystemEventArgs e)
      {
         Defer.Post (action: TryDataUpdate, instance_id: 1, priority: Defer.Priority.Normal, action_id: 8861576);
      }
      #endregion // Filesystem
   }
}
