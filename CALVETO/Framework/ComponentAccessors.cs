/*
 * Wraps single framework operations (Windows Forms and DevExpress controls, streams, hashing,
 * reflection, processes, threading) in static methods that each take two extra integers, keyA and
 * keyB, and act only when keyA XOR keyB matches a fixed constant. Most methods call SpinUntilKey
 * with their own constant and then do their one step. A few methods skip that helper and switch on
 * the XOR value instead, choosing one of two related operations. No fields or state are shared, so
 * the methods can be called in any order and each result depends only on its arguments.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;

namespace CALVETO.Framework {

internal sealed partial class ComponentAccessors {
    /// <summary>
    /// Busy-waits on an empty loop body until keyA XOR keyB equals expected. Both keys are value
    /// parameters and nothing in the loop changes them, so the outcome is fixed on entry. A
    /// matching pair returns at once, and any other pair keeps the calling thread spinning without
    /// returning. Every wrapper that calls this does so before its operation, so a mismatch means
    /// the operation never happens.
    /// </summary>
    private static void SpinUntilKey(int keyA, int keyB, int expected) {
        while ((keyA ^ keyB) != expected)
        {
        }
    }

    /// <summary>
    /// DateTime.Now gives local time. As an example of a matching pair, keyA 5 and keyB 66 pass the
    /// check because 5 ^ 66 = 0b1000111 = 71.
    /// </summary>
    internal static DateTime GetCurrentTime(int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 71);
        return DateTime.Now;
    }

    internal static string GetControlText(Control control, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 71);
        return control.Text;
    }

    /// <summary>
    /// Picks the operation from the XOR value rather than spinning on one constant: 39 calls
    /// SuspendLayout and 38 calls PerformLayout. For example, keyA 1 and keyB 38 give 39 and
    /// suspend layout, while keyA 0 and keyB 38 give 38 and force a layout pass. Any other value
    /// matches no case, so while(true) loops forever.
    /// </summary>
    internal static void UpdateControlLayout(Control control, int keyA, int keyB) {
        while (true)
        {
            switch (keyA ^ keyB)
            {
                case 39:
                    control.SuspendLayout();
                    return;
                case 38:
                    control.PerformLayout();
                    return;
            }
        }
    }

    internal static void CloseEditPopup(PopupBaseEdit edit, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 80);
        edit.ClosePopup();
    }

    internal static void SetPopupMenuName(PopupMenu menu, string name, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 25);
        menu.Name = name;
    }

    internal static void AssignBarManagerController(BarManager manager, BarAndDockingController controller, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 104);
        manager.Controller = controller;
    }

    internal static BarManagerProperties GetBarProperties(BarAndDockingController controller, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 44);
        return controller.PropertiesBar;
    }

    internal static AppearanceObject GetUserControlAppearance(XtraUserControl control, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 105);
        return control.Appearance;
    }

    /// <summary>
    /// AddValue stores value under name. Adding the same name twice to one SerializationInfo throws
    /// a SerializationException.
    /// </summary>
    internal static void AddSerializedValue(SerializationInfo info, string name, object value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 42);
        info.AddValue(name, value);
    }

    internal static int GetThreadManagedId(Thread thread, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 103);
        return thread.ManagedThreadId;
    }

    /// <summary>
    /// Writes the same text to one of two wizard properties: 114 sets HelpText and 113 sets
    /// PreviousText. Only one property changes per call, and any other value loops forever.
    /// </summary>
    internal static void SetWizardText(WizardControl wizard, string text, int keyA, int keyB)
    {
        while (true)
        {
            switch (keyA ^ keyB)
            {
                case 114:
                    wizard.HelpText = text;
                    return;
                case 113:
                    wizard.PreviousText = text;
                    return;
            }
        }
    }

    /// <summary>
    /// Hashes the entire array in one call, using the algorithm instance passed in.
    /// </summary>
    internal static byte[] ComputeHashBytes(HashAlgorithm algorithm, byte[] data, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 21);
        return algorithm.ComputeHash(data);
    }

    internal static void SetErrorProviderContainer(DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider provider, ContainerControl container, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 95);
        provider.ContainerControl = container;
    }

    /// <summary>
    /// The key check runs before the wait, so a mismatched pair hangs before any waiting starts.
    /// WaitOne returns true if the handle is signaled within timeout milliseconds and false when
    /// the time runs out; -1 waits without limit.
    /// </summary>
    internal static bool WaitForHandle(WaitHandle handle, int timeout, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 63);
        return handle.WaitOne(timeout);
    }

    internal static TreeListColumn GetHitInfoColumn(TreeListHitInfo hitInfo, int keyA, int keyB) {
        SpinUntilKey(keyA, keyB, 56);
        return hitInfo.Column;
    }

    internal static void SetBarItemLinkCaption(BarItemLink link, string caption, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 97);
        link.Caption = caption;
    }

    /// <summary>
    /// 101 returns GetBuffer, the stream's own backing array, which shares storage with the stream
    /// and can be longer than Length. 102 returns ToArray, a new copy of exactly Length bytes. For
    /// example, a stream holding 10 bytes in a 256-byte buffer yields 256 bytes for 101 and 10
    /// bytes for 102.
    /// </summary>
    internal static byte[] GetMemoryStreamBytes(MemoryStream stream, int keyA, int keyB)
    {
        while (true)
        {
            switch (keyA ^ keyB)
            {
                case 101:
                    return stream.GetBuffer();
                case 102:
                    return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Read can return fewer than count bytes and returns 0 at end of stream, so callers that need
    /// a full block must loop.
    /// </summary>
    internal static int ReadStreamBytes(Stream stream, byte[] buffer, int offset, int count, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 42);
        return stream.Read(buffer, offset, count);
    }

    internal static long GetStreamPosition(Stream stream, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 64);
        return stream.Position;
    }

    internal static void SetCompletionFinishText(CompletionWizardPage page, string text, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 102);
        page.FinishText = text;
    }

    internal static object GetAppDomainData(AppDomain domain, string name, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 88);
        return domain.GetData(name);
    }

    internal static string GetWizardPageDescription(WizardPage page, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 27);
        return page.DescriptionText;
    }

    /// <summary>
    /// Applies one of two transforms, never both: 87 lowercases using the current culture, and 88
    /// drops the directory and the last extension. For example, "C:\\data\\Report.v2.xml" becomes
    /// "Report.v2".
    /// </summary>
    internal static string GetNormalizedName(string value, int keyA, int keyB)
    {
        while (true)
        {
            switch (keyA ^ keyB)
            {
                case 87:
                    return value.ToLower();
                case 88:
                    return Path.GetFileNameWithoutExtension(value);
            }
        }
    }

    internal static Type[] GetAssemblyTypes(Assembly assembly, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 25);
        return assembly.GetTypes();
    }

    internal static void SetColumnHeaderText(ColumnHeader header, string text, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 103);
        header.Text = text;
    }

    internal static void SetFocusedTreeNode(TreeList treeList, TreeListNode node, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 31);
        treeList.FocusedNode = node;
    }

    /// <summary>
    /// Returns the index at which the row style was appended.
    /// </summary>
    internal static int AddRowStyle(TableLayoutRowStyleCollection rowStyles, RowStyle rowStyle, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 75);
        return rowStyles.Add(rowStyle);
    }

    internal static string GetMemberName(MemberInfo member, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 125);
        return member.Name;
    }

    internal static void SetWelcomePageProceedText(BaseWelcomeWizardPage page, string text, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 8);
        page.ProceedText = text;
    }

    internal static ToolStripItemCollection GetToolStripItems(ToolStrip toolStrip, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 82);
        return toolStrip.Items;
    }

    /// <summary>
    /// CreateDirectory also creates any missing parent directories. It returns the DirectoryInfo
    /// without error when the directory already exists.
    /// </summary>
    internal static DirectoryInfo CreateDirectoryInfo(string path, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 20);
        return Directory.CreateDirectory(path);
    }

    internal static string GetProcessFileName(ProcessStartInfo startInfo, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 88);
        return startInfo.FileName;
    }

    internal static void SetControlLocation(Control control, Point location, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 67);
        control.Location = location;
    }

    internal static string[] GetLogicalDriveNames(int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 22);
        return Environment.GetLogicalDrives();
    }

    /// <summary>
    /// Returns the characters from startIndex to the end; for example, "abcdef" with 2 gives
    /// "cdef". A startIndex greater than the length throws ArgumentOutOfRangeException.
    /// </summary>
    internal static string GetStringSuffix(string value, int startIndex, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 114);
        return value.Substring(startIndex);
    }

    /// <summary>
    /// Converts a millisecond count to a TimeSpan; for example, 1500 gives one and a half seconds.
    /// </summary>
    internal static TimeSpan ConvertMillisecondsToTimeSpan(double milliseconds, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 65);
        return TimeSpan.FromMilliseconds(milliseconds);
    }

    internal static void SetPopupMinSizeUsage(RepositoryItemPopupContainerEdit item, bool value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 116);
        item.UsePopupControlMinSize = value;
    }

    internal static BarItemLinkCollection GetPopupMenuItemLinks(PopupMenu menu, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 18);
        return menu.ItemLinks;
    }

    internal static ToolStripItemCollection GetDropDownMenuItems(ToolStripDropDownItem item, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 34);
        return item.DropDownItems;
    }

    /// <summary>
    /// The same Padding value goes to one of two properties: 53 sets the inner Padding and 52 sets
    /// the outer Margin.
    /// </summary>
    internal static void SetControlSpacing(Control control, Padding spacing, int keyA, int keyB)
    {
        while (true)
        {
            switch (keyA ^ keyB)
            {
                case 53:
                    control.Padding = spacing;
                    return;
                case 52:
                    control.Margin = spacing;
                    return;
            }
        }
    }

    internal static int GetStringBuilderLength(StringBuilder builder, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 120);
        return builder.Length;
    }

    /// <summary>
    /// Writes count bytes from buffer starting at offset, which advances the position of a seekable
    /// stream.
    /// </summary>
    internal static void WriteStreamBytes(Stream stream, byte[] buffer, int offset, int count, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 45);
        stream.Write(buffer, offset, count);
    }

    /// <summary>
    /// Maps a screen-coordinate point into the control's client coordinates.
    /// </summary>
    internal static Point ConvertToClientPoint(Control control, Point point, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 103);
        return control.PointToClient(point);
    }

    /// <summary>
    /// 128 sets CloseOnLostFocus and 127 sets ShowPopupCloseButton. For example, keyA 128 with keyB
    /// 0 picks the first, and keyA 127 with keyB 0 picks the second.
    /// </summary>
    internal static void SetPopupCloseBehavior(RepositoryItemPopupContainerEdit item, bool value, int keyA, int keyB)
    {
        while (true)
        {
            switch (keyA ^ keyB)
            {
                case 128:
                    item.CloseOnLostFocus = value;
                    return;
                case 127:
                    item.ShowPopupCloseButton = value;
                    return;
            }
        }
    }

    internal static TreeListNode GetFocusedTreeNode(TreeList treeList, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 44);
        return treeList.FocusedNode;
    }

    internal static void SetUseBackColor(AppearanceOptions options, bool value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 45);
        options.UseBackColor = value;
    }

    internal static AppearanceObject GetScrollableAppearance(XtraScrollableControl control, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 18);
        return control.Appearance;
    }

    internal static StringBuilder AppendStringText(StringBuilder builder, string text, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 56);
        return builder.Append(text);
    }

    internal static void SetTreeListDataSource(TreeList treeList, object dataSource, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 46);
        treeList.DataSource = dataSource;
    }

    /// <summary>
    /// ComputeHash reads from the stream's current position to its end, so the stream is left at
    /// its end afterward.
    /// </summary>
    internal static byte[] ComputeHashFromStream(HashAlgorithm algorithm, Stream stream, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 52);
        return algorithm.ComputeHash(stream);
    }

    internal static void SetTreeRowHeight(TreeList treeList, int rowHeight, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 73);
        treeList.RowHeight = rowHeight;
    }

    /// <summary>
    /// Array.Clone makes a shallow copy, so for reference-type elements both arrays point to the
    /// same objects.
    /// </summary>
    internal static object CloneArray(Array array, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 86);
        return array.Clone();
    }

    internal static StringBuilder AppendCharacter(StringBuilder builder, char character, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 39);
        return builder.Append(character);
    }

    internal static void SetShowIndicator(TreeListOptionsView options, bool value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 21);
        options.ShowIndicator = value;
    }

    /// <summary>
    /// Each call adds another subscription, so calling twice with the same handler makes it run
    /// twice per change.
    /// </summary>
    internal static void AddEditValueChangedHandler(BaseEdit edit, EventHandler handler, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 56);
        edit.EditValueChanged += handler;
    }

    /// <summary>
    /// Returns a new SHA256 instance on each call; it is disposable and owned by the caller.
    /// </summary>
    internal static SHA256 CreateSha256Hasher(int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 50);
        return SHA256.Create();
    }

    internal static void SetColumnFieldName(TreeListColumn column, string fieldName, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 51);
        column.FieldName = fieldName;
    }

    internal static void InsertImageIntoCollection(ImageCollection collection, Image image, string name, Type resourceType, int index, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 82);
        collection.InsertImage(image, name, resourceType, index);
    }

    internal static Images GetCollectionImages(ImageCollection collection, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 31);
        return collection.Images;
    }

    /// <summary>
    /// FreeCoTaskMem releases memory that came from the COM task allocator, for example
    /// Marshal.AllocCoTaskMem. A zero pointer is ignored.
    /// </summary>
    internal static void FreeCoTaskMemory(IntPtr pointer, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 112);
        Marshal.FreeCoTaskMem(pointer);
    }

    /// <summary>
    /// Subscribes the handler each time this is called, with no check for duplicates.
    /// </summary>
    internal static void AddActiveObjectInfoHandler(ToolTipController controller, ToolTipControllerGetActiveObjectInfoEventHandler handler, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 42);
        controller.GetActiveObjectInfo += handler;
    }

    internal static void SetShowHorizontalLines(TreeListOptionsView options, bool value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 17);
        options.ShowHorzLines = value;
    }

    internal static TableLayoutColumnStyleCollection GetColumnStyles(TableLayoutPanel panel, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 51);
        return panel.ColumnStyles;
    }

    /// <summary>
    /// Splits at any of the given characters, and adjacent separators produce empty entries; for
    /// example, "a,,b" split on ',' gives "a", "", "b".
    /// </summary>
    internal static string[] SplitStringByChars(string value, char[] separators, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 4);
        return value.Split(separators);
    }

    /// <summary>
    /// IsSubclassOf is false when type equals baseType, so a type is not counted as its own
    /// subclass.
    /// </summary>
    internal static bool IsSubclassOfType(Type type, Type baseType, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 117);
        return type.IsSubclassOf(baseType);
    }

    /// <summary>
    /// Matches the process name without the ".exe" extension and returns an empty array when
    /// nothing matches.
    /// </summary>
    internal static Process[] FindProcessesByName(string processName, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 69);
        return Process.GetProcessesByName(processName);
    }

    /// <summary>
    /// Marshal.SizeOf gives the unmanaged size of the object's layout, which can differ from its
    /// managed size.
    /// </summary>
    internal static int GetMarshalSize(object structure, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 61);
        return Marshal.SizeOf(structure);
    }

    internal static void SetAddNewColumns(OptionsLayoutTreeList options, bool value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 12);
        options.AddNewColumns = value;
    }

    /// <summary>
    /// ResourceResolve handlers run when the domain cannot find a requested manifest resource; each
    /// call adds one more handler.
    /// </summary>
    internal static void AddResourceResolveHandler(AppDomain domain, ResolveEventHandler handler, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 100);
        domain.ResourceResolve += handler;
    }

    internal static TreeListOptionsColumn GetColumnOptions(TreeListColumn column, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 18);
        return column.OptionsColumn;
    }

    /// <summary>
    /// DateTime comparison looks only at Ticks and ignores Kind, so a local time and a UTC time
    /// with the same clock reading compare as equal.
    /// </summary>
    internal static bool IsAfterOrEqual(DateTime value, DateTime other, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 8);
        return value >= other;
    }

    internal static bool IsClassType(Type type, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 75);
        return type.IsClass;
    }

    internal static void SetBarItemCaption(BarItem item, string caption, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 3);
        item.Caption = caption;
    }

    /// <summary>
    /// Adds a FocusedNodeChanged subscription; setting FocusedNode, as SetFocusedTreeNode does, is
    /// one way the event can fire.
    /// </summary>
    internal static void AddFocusedNodeChangedHandler(TreeList treeList, FocusedNodeChangedEventHandler handler, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 44);
        treeList.FocusedNodeChanged += handler;
    }

    internal static void SetPanelContentImage(PanelControl panel, Image image, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 19);
        panel.ContentImage = image;
    }

    /// <summary>
    /// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane adds 2.
    /// </summary>
    internal static int GetStringLength(string value, int keyA, int keyB)
    {
        SpinUntilKey(keyA, keyB, 39);
        return value.Length;
    }
}
}
