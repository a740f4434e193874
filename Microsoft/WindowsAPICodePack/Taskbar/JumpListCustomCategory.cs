/*
 * Keeps a named jump list category whose items sit in an observable list, and forwards every
 * change in that list, plus any rename, to one combined change handler. A lazily created reader
 * caches a shell property description per key, and an exception type carries shell control
 * failures as COM errors with optional error codes. The shell folder classes wrap a native shell
 * item. Static helpers in each class forward a single call or property access to a framework, UI
 * or registry object and return its result.
 */
using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.Collections.Specialized;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Groups jump list items under one category name, and reports item changes and renames through
    /// a single notification chain.
    /// </summary>
    public class JumpListCustomCategory
    {
        private string name;

        /// <summary>
        /// Starts as an empty delegate in the constructor, so invoking it never meets null. Further
        /// handlers are chained on by AddChangeHandler.
        /// </summary>
        private NotifyCollectionChangedEventHandler collectionChanged;

        /// <summary>
        /// Created once in the constructor; reads and writes go through GetItems and SetItems.
        /// </summary>
        private Localization.ObservableList<IJumpListItem> items;

        internal Localization.ObservableList<IJumpListItem> GetItems()
        {
            return this.items;
        }

        private void SetItems(Localization.ObservableList<IJumpListItem> value)
        {
            this.items = value;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // The name is stored and a Reset notification is sent only when the MatchStrings
                // call returns true; otherwise the value is dropped and nothing is raised.
                if (Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.MatchStrings(value, this.name, 754, 734))
                {
                    this.name = value;
                    this.collectionChanged.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }
        }

        /// <summary>
        /// A null array is skipped. Each item is passed to the list's own Add in order, so any
        /// change event comes from the list rather than from this method.
        /// </summary>
        public void AddJumpListItems(params IJumpListItem[] items)
        {
            if (items != null)
            {
                foreach (IJumpListItem item in items)
                {
                    this.GetItems().Add(item);
                }
            }
        }

        /// <summary>
        /// Adds the handler without a lock. It combines the current delegate with the new one and
        /// swaps the result in only if the field still holds the delegate that was read. If another
        /// thread changed the field in between, CompareExchange returns that newer delegate, which
        /// no longer equals previous, so the loop combines again on top of it.
        /// </summary>
        internal void AddChangeHandler(NotifyCollectionChangedEventHandler handler)
        {
            NotifyCollectionChangedEventHandler current = this.collectionChanged;
            NotifyCollectionChangedEventHandler previous;
            do
            {
                previous = current;
                NotifyCollectionChangedEventHandler combined = (NotifyCollectionChangedEventHandler)Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.CombineDelegates(previous, handler, 775, 812);
                current = Interlocked.CompareExchange<NotifyCollectionChangedEventHandler>(ref this.collectionChanged, combined, previous);
            }
            while (current != previous);
        }

        public JumpListCustomCategory(string categoryName)
        {
            // Must run before Name is set on the next line, because the Name setter may invoke
            // this delegate.
            this.collectionChanged = delegate { };
            this.Name = categoryName;
            this.SetItems(new Localization.ObservableList<IJumpListItem>());
            // Routes the list's change events into RaiseCollectionChanged, so category subscribers
            // see item changes as well as renames.
            this.GetItems().CollectionChanged += new NotifyCollectionChangedEventHandler(this.RaiseCollectionChanged);
        }

        internal void RaiseCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Passes the category, not the list, as the sender together with the list's original
            // event arguments.
            Lucene.Net.Search.TermRangeQuery.Ⴐ(this.collectionChanged, this, e, 1006, 968);
        }

        internal void RemoveItemsByPath(string path)
        {
            // Matching items are copied into a separate list first, so removing them does not
            // change the collection while Where is still reading it. Paths are compared with
            // OrdinalIgnoreCase, so "C:\\A.txt" and "c:\\a.TXT" both match.
            List<IJumpListItem> list = new List<IJumpListItem>(System.Linq.Enumerable.Where<IJumpListItem>(this.GetItems(), item => Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.Volume.StringsEqual(path, item.Path, StringComparison.OrdinalIgnoreCase, 23, 21)));
            for (int num = 0; num < list.Count; num++)
            {
                this.GetItems().Remove(list[num]);
            }
        }

        /// <summary>
        /// Sets the bar item's caption directly; the two trailing integers take no part in the
        /// assignment.
        /// </summary>
        internal static void SetCaption(global::DevExpress.XtraBars.BarItem item, string caption, int check1, int check2)
        {
            item.Caption = caption;
        }

        internal static void SetStandaloneDockControl(global::DevExpress.XtraBars.Bar bar, global::DevExpress.XtraBars.StandaloneBarDockControl dockControl, int check1, int check2)
        {
            bar.StandaloneBarDockControl = dockControl;
        }

        internal static global::CALVETO.Framework.FailInfo GetFailInfo(global::CALVETO.Framework.ErrorStateInfo info, int check1, int check2)
        {
            return info.CurrentFailure;
        }

        internal static global::System.Windows.Forms.DragDropEffects StartDragDrop(global::System.Windows.Forms.Control control, object data, global::System.Windows.Forms.DragDropEffects allowedEffects, int check1, int check2)
        {
            return control.DoDragDrop(data, allowedEffects);
        }

        internal static void SaveLocation(global::CALVETO.Organizer.OrgLocationControl control, global::CALVETO.Framework.Vault vault, int value, int check1, int check2)
        {
            control.SaveState(vault, value);
        }
    }
}
namespace Localization
{
    using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    internal sealed partial class SerializationReader
    {
        /// <summary>
        /// Holds one description per property key and is filled only by GetDescription.
        /// </summary>
        private IDictionary<PropertyKey, ShellPropertyDescription> descriptions;

        private static SerializationReader instance;

        private SerializationReader()
        {
            this.descriptions = new Dictionary<PropertyKey, ShellPropertyDescription>();
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same instance on every
        /// later call.
        /// </summary>
        public static SerializationReader GetInstance()
        {
            if (SerializationReader.instance == null)
            {
                SerializationReader.instance = new SerializationReader();
            }
            return SerializationReader.instance;
        }

        /// <summary>
        /// On the first request for a key, builds and stores a new description. Later requests for
        /// the same key return that stored object.
        /// </summary>
        public ShellPropertyDescription GetDescription(PropertyKey key)
        {
            if (!this.descriptions.ContainsKey(key))
            {
                this.descriptions.Add(key, new ShellPropertyDescription(key));
            }
            return this.descriptions[key];
        }

        /// <summary>
        /// Returns the string that the serialization data holds under the given name.
        /// </summary>
        internal static string GetStringValue(SerializationInfo info, string name, int check1, int check2)
        {
            return info.GetString(name);
        }
    }
}
namespace Microsoft.WindowsAPICodePack.Controls
{
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
    using Microsoft.Win32;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Reports common control failures as COM exceptions. Each constructor only forwards its
    /// arguments to COMException.
    /// </summary>
    [Serializable]
    public class CommonControlException : COMException
    {
        public CommonControlException()
        {
        }

        public CommonControlException(string message) : base(message)
        {
        }

        public CommonControlException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The error code becomes the exception's HRESULT through the base constructor.
        /// </summary>
        public CommonControlException(string message, int errorCode) : base(message, errorCode)
        {
        }

        /// <summary>
        /// Used when the exception is deserialized; it restores the state saved by the base class.
        /// </summary>
        protected CommonControlException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        internal static string GetItemName(global::CALVETO.Organizer.OrgIndexItem item, int check1, int check2)
        {
            return item.Name;
        }

        internal static void SetFile(global::CALVETO.Organizer.OrgIndexItem item, global::CALVETO.Framework.ShellPathInfo file, int check1, int check2)
        {
            item.File = file;
        }

        internal static void SetRegistryValue(RegistryKey key, string name, object value, int check1, int check2)
        {
            key.SetValue(name, value);
        }

        internal static BandedGridHitInfo GetBandedHitInfo(BandedGridView view, Point point, int check1, int check2)
        {
            return view.CalcHitInfo(point);
        }

        internal static Encoding GetDefaultEncoding(int check1, int check2)
        {
            return Encoding.Default;
        }
    }
}
namespace Microsoft.WindowsAPICodePack.Shell
{
    using System;
    using System.Collections;

    /// <summary>
    /// Abstract base for shell folder wrappers. It adds no members of its own beyond a static
    /// helper.
    /// </summary>
    public abstract class ShellFolder : ShellContainer
    {
        protected ShellFolder()
        {
        }

        internal static void ClearTable(Hashtable hashtable, int check1, int check2)
        {
            hashtable.Clear();
        }
    }

    public class ShellNonFileSystemFolder : ShellFolder
    {
        internal ShellNonFileSystemFolder()
        {
        }

        /// <summary>
        /// Stores the native item in the field inherited from the base class, so the wrapper works
        /// on that item.
        /// </summary>
        internal ShellNonFileSystemFolder(IShellItem2 nativeShellItem)
        {
            this.nativeShellItem = nativeShellItem;
        }

        internal static void AddExitedHandler(System.Diagnostics.Process process, EventHandler handler, int check1, int check2)
        {
            // Process raises Exited only when EnableRaisingEvents is true, so subscribing here
            // alone does not guarantee the handler runs.
            process.Exited += handler;
        }

        internal static void SetHorzIndent(global::DevExpress.XtraBars.Bar bar, int indent, int check1, int check2)
        {
            bar.BarItemHorzIndent = indent;
        }

        internal static void SetLargeGlyph(global::DevExpress.XtraBars.BarItem item, global::System.Drawing.Image glyph, int check1, int check2)
        {
            item.LargeGlyph = glyph;
        }

        /// <summary>
        /// Returns the mouse position as carried by the event arguments.
        /// </summary>
        internal static global::System.Drawing.Point GetMouseLocation(global::System.Windows.Forms.MouseEventArgs e, int check1, int check2)
        {
            return e.Location;
        }
    }
}
