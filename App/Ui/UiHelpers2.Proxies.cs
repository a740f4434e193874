/*
 * Static wrappers that each forward to a single DevExpress, WinForms, file, hashing, interop or
 * threading member, so callers reach these members through one shared class. Each result depends
 * only on the arguments before key1 and key2, except in ReadNodeState, where the two keys choose
 * which node property is read. The wrappers share no state and can be called in any order.
 */
namespace App.Ui
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    internal sealed partial class UiHelpers2
    {
        /// <summary>
        /// Returns HasChildren when key1 XOR key2 is 11. For example, key1 5 and key2 14 give 0101
        /// ^ 1110 = 1011, which is 11. Any other pair returns Selected, including equal keys, whose
        /// XOR is 0.
        /// </summary>
        internal static bool ReadNodeState(TreeListNode node, int key1, int key2)
        {
            // XOR is symmetric, so swapping key1 and key2 picks the same branch.
            switch (key2 ^ key1)
            {
                case 11:
                    return node.HasChildren;

                default:
                    return node.Selected;
            }
        }

        internal static string GetItemText2(ToolStripItem item, int key1, int key2)
        {
            return item.Text;
        }

        internal static object GetSerializedValue2(SerializationInfo info, string name, Type type, int key1, int key2)
        {
            return info.GetValue(name, type);
        }

        /// <summary>
        /// BitConverter reads four bytes from startIndex in the machine's byte order. It throws if
        /// fewer than four bytes remain after startIndex.
        /// </summary>
        internal static int ReadInt32FromBytes(byte[] bytes, int startIndex, int key1, int key2)
        {
            return BitConverter.ToInt32(bytes, startIndex);
        }

        internal static UserLookAndFeel GetLookAndFeel2(XtraScrollableControl control, int key1, int key2)
        {
            return control.LookAndFeel;
        }

        /// <summary>
        /// Stream.ReadByte returns -1 at the end of the stream instead of throwing, so a caller
        /// must check for a negative result before using it as a byte.
        /// </summary>
        internal static int ReadStreamByte(Stream stream, int key1, int key2)
        {
            return stream.ReadByte();
        }

        internal static void SetColumnCount(TableLayoutPanel panel, int count, int key1, int key2)
        {
            panel.ColumnCount = count;
        }

        internal static void AddButtonPressedHandler(ButtonEdit edit, ButtonPressedEventHandler handler, int key1, int key2)
        {
            edit.ButtonPressed += handler;
        }

        internal static void SetPanelAutoSizeMode(XtraPanel panel, AutoSizeMode mode, int key1, int key2)
        {
            panel.AutoSizeMode = mode;
        }

        internal static string GetBarItemCaption(BarItem item, int key1, int key2)
        {
            return item.Caption;
        }

        internal static void SetTabIndex(Control control, int tabIndex, int key1, int key2)
        {
            control.TabIndex = tabIndex;
        }

        internal static UserLookAndFeel GetRepositoryLookAndFeel(RepositoryItem item, int key1, int key2)
        {
            return item.LookAndFeel;
        }

        internal static OptionsLayoutTreeList GetLayoutOptions(TreeList treeList, int key1, int key2)
        {
            return treeList.OptionsLayout;
        }

        /// <summary>
        /// Returns only the immediate subdirectories of path, not deeper levels.
        /// </summary>
        internal static string[] GetSubdirectories(string path, int key1, int key2)
        {
            return Directory.GetDirectories(path);
        }

        /// <summary>
        /// SHA1.Create(string) returns null when the crypto configuration does not recognize
        /// hashName, so callers must handle a null algorithm.
        /// </summary>
        internal static SHA1 CreateHashAlgorithm(string hashName, int key1, int key2)
        {
            return SHA1.Create(hashName);
        }

        /// <summary>
        /// The comparison is strict, so equal instants give false. DateTime compares ticks only and
        /// ignores Kind.
        /// </summary>
        internal static bool IsEarlierThan(DateTime first, DateTime second, int key1, int key2)
        {
            return (first < second);
        }

        internal static void SetBarItemName(BarItem item, string name, int key1, int key2)
        {
            item.Name = name;
        }

        internal static void SetQueryResultValue(QueryResultValueEventArgs args, object value, int key1, int key2)
        {
            args.Value = value;
        }

        /// <summary>
        /// Gives the unmanaged size of the type, which can differ from its managed size.
        /// </summary>
        internal static int GetMarshalSize(Type type, int key1, int key2)
        {
            return Marshal.SizeOf(type);
        }

        /// <summary>
        /// The int is passed by ref but only read, never changed. Formatting follows the current
        /// thread culture.
        /// </summary>
        internal static string FormatInt(ref int value, string format, int key1, int key2)
        {
            return value.ToString(format);
        }

        internal static Point GetControlMousePosition(ToolTipControllerGetActiveObjectInfoEventArgs args, int key1, int key2)
        {
            return args.ControlMousePosition;
        }

        internal static void SetAllowIncrementalSearch(TreeListOptionsBehavior options, bool value, int key1, int key2)
        {
            options.AllowIncrementalSearch = value;
        }

        internal static void SetUsePrintStyles(TreeListOptionsPrint options, bool value, int key1, int key2)
        {
            options.UsePrintStyles = value;
        }

        /// <summary>
        /// If a later part is rooted, the earlier parts are dropped. For example, "C:\x", "D:\y",
        /// "z" yields "D:\y\z".
        /// </summary>
        internal static string CombinePaths(string path1, string path2, string path3, int key1, int key2)
        {
            return Path.Combine(path1, path2, path3);
        }

        /// <summary>
        /// Throws when startIndex plus length runs past the end of the text. For example, "abc"
        /// with start 1 and length 3 throws.
        /// </summary>
        internal static string SubstringOf(string text, int startIndex, int length, int key1, int key2)
        {
            return text.Substring(startIndex, length);
        }

        internal static string GetNewLine(int key1, int key2)
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Returns the window message number carried by the Message.
        /// </summary>
        internal static int GetMessageId(ref Message message, int key1, int key2)
        {
            return message.Msg;
        }

        internal static TreeListNodes GetNodes(TreeList treeList, int key1, int key2)
        {
            return treeList.Nodes;
        }

        internal static object GetTypedObjectFromUnknown(IntPtr unknown, Type type, int key1, int key2)
        {
            return Marshal.GetTypedObjectForIUnknown(unknown, type);
        }

        internal static void SetShowButtonMode(TreeList treeList, ShowButtonModeEnum mode, int key1, int key2)
        {
            treeList.ShowButtonMode = mode;
        }

        /// <summary>
        /// Enumerates only the top-level nodes in this collection, not their children.
        /// </summary>
        internal static IEnumerator GetNodeEnumerator(TreeListNodes nodes, int key1, int key2)
        {
            return nodes.GetEnumerator();
        }

        internal static void AddBarItems(BarItems items, BarItem[] newItems, int key1, int key2)
        {
            // Adds the items in array order to the manager's item collection.
            items.AddRange(newItems);
        }

        internal static void SetBarDockColumn(Bar bar, int column, int key1, int key2)
        {
            bar.DockCol = column;
        }

        internal static void SetDockLocation(BarDockControl dockControl, Point location, int key1, int key2)
        {
            dockControl.Location = location;
        }

        /// <summary>
        /// Looks up the named resource for the given culture and falls back through parent cultures
        /// to the neutral resources. It returns null if the name is absent everywhere.
        /// </summary>
        internal static object GetResourceObject(ResourceManager resources, string name, CultureInfo culture, int key1, int key2)
        {
            return resources.GetObject(name, culture);
        }

        /// <summary>
        /// Blocks the calling thread. On the UI thread, this stops painting and input handling for
        /// the whole wait.
        /// </summary>
        internal static void SleepThread(int milliseconds, int key1, int key2)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Stores data in a table that covers the whole domain, where any code in that domain can
        /// read it back with GetData under the same name.
        /// </summary>
        internal static void SetDomainData2(AppDomain domain, string name, object data, int key1, int key2)
        {
            domain.SetData(name, data);
        }

        /// <summary>
        /// Creates the default SHA1 implementation. The returned object is IDisposable and belongs
        /// to the caller.
        /// </summary>
        internal static SHA1 CreateSha1(int key1, int key2)
        {
            return SHA1.Create();
        }

        internal static void SetMenuCaption(PopupMenu menu, string caption, int key1, int key2)
        {
            menu.MenuCaption = caption;
        }

        internal static void SetControlDock(Control control, DockStyle dock, int key1, int key2)
        {
            control.Dock = dock;
        }

        internal static BarItems GetBarItems(BarManager manager, int key1, int key2)
        {
            return manager.Items;
        }

        /// <summary>
        /// The pointer must come from AllocHGlobal and must be freed only once. Passing IntPtr.Zero
        /// does nothing.
        /// </summary>
        internal static void FreeGlobalMemory(IntPtr memory, int key1, int key2)
        {
            Marshal.FreeHGlobal(memory);
        }
    }
}
