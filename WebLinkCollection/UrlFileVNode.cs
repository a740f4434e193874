/*
 * Wraps a file-system path as a node for a DevExpress virtual tree list, which asks each node for
 * its cell text and its children. Directory nodes expand on demand into subdirectory nodes
 * followed by .url file nodes. A static counter shared by all instances gives each node an ID
 * whose sign marks it as a directory (negative) or a file (positive).
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;

namespace WebLinkCollection {
	public class UrlFileVNode : CALVETO.UrlFile, DevExpress.XtraTreeList.TreeList.IVirtualTreeListData {
		/// <summary>
		/// Both constructors advance this counter, so the first directory node gets -1 and a file
		/// created next gets 2.
		/// </summary>
		private static volatile int counter = 0;
		System.Drawing.Icon icon;
		private bool icon_cached;

		public int ID { get; set; }
		public System.Drawing.Icon Icon {
			get {
                if (!icon_cached) {
                    icon = new CALVETO.Framework.PathInfo( this.FileName ).GetFileIcon( false, false, false, false, false );
                }
				return this.icon;
			}
		}

		#region DevExpress.XtraTreeList.TreeList.IVirtualTreeListData Members

		public void VirtualTreeGetCellValue(DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info) {
			UrlFileVNode item = info.Node as UrlFileVNode;
            if(item != null) {
			    string col = info.Column.FieldName;
			    // Only the Name column is filled; other columns keep their default cell data.
			    if((col) == ("Name")) {
					info.CellData = item.Name;
			    }
            }
		}

		private static UrlFileVNode CreateDirectoryNode( string path ) {
			return new UrlFileVNode( path, true );
		}

		private static UrlFileVNode CreateFileNode( string path ) {
			return new UrlFileVNode( path, false );
		}

		public void VirtualTreeGetChildNodes(DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info) {
			var item = info.Node as UrlFileVNode;
			if (item != null) {
				// A negative ID marks a directory, so file nodes never produce children.
				if (item.ID < 0) {
					// Any enumeration error, such as an unreadable folder, is swallowed and leaves
					// Children unset.
					try {
						var files = new List<UrlFileVNode>();
						files.AddRange( System.IO.Directory.EnumerateDirectories( this.FileName ).Select( CreateDirectoryNode ) );
						files.AddRange( System.IO.Directory.EnumerateFiles( this.FileName, "*.url" ).Select( CreateFileNode ) );
                        info.Children = files;
					}
					catch {
					}
				}
			}
		}

		public void VirtualTreeSetCellValue(DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info) {
		}

		#endregion

		public UrlFileVNode(string path, bool is_directory)
			: base( path ) {
			try {
				this.FileName = path;
				this.ID = is_directory ? -(++counter) : (++counter);
			}
			catch {
			}
		}

        public UrlFileVNode(CALVETO.Framework.PathInfo path, bool is_directory)
            : base(path.ToString())
        {
            this.FileName = path.ToString();
            this.ID = is_directory ? -(++counter) : (++counter);
        }
	}
}

#pragma warning restore 1591
