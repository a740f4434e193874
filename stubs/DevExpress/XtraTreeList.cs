// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum HitInfoType { None, Cell, Column, Button, StateImage, SelectImage, Empty }

    public partial class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool AutoChangeParent { get; set; } = true;
        public bool DragNodes { get; set; }
    }

    public partial class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; }
    }

    public partial class TreeListOptionsPrint { public bool UsePrintStyles { get; set; } }
    public partial class OptionsLayoutTreeList { public bool AddNewColumns { get; set; } = true; public bool StoreAppearance { get; set; } }

    public partial class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public partial class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node, TreeListColumn column, HitInfoType hitInfoType) { Node = node; Column = column; HitInfoType = hitInfoType; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public HitInfoType HitInfoType { get; }
    }

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public partial class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int index) : base(node) { NodeImageIndex = index; }
        public int NodeImageIndex { get; set; }
    }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    /// <summary>What a virtual data source answers when the tree asks for the children of a node.</summary>
    public partial class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node) { Node = node; }
        public object Node { get; }
        public IList Children { get; set; }
    }
    public partial class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }
    public partial class VirtualTreeSetCellValueInfo
    {
        public VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldValue, object newValue) { Node = node; Column = column; OldCellData = oldValue; NewCellData = newValue; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object OldCellData { get; }
        public object NewCellData { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A tree with columns, shown through a Windows Forms TreeView that fills the control. Each node's
    /// line shows the values of the visible columns. Nodes come from the program (AppendNode), from a bound
    /// list (DataSource with KeyFieldName/ParentFieldName) or from an IVirtualTreeListData root.
    /// </summary>
    public partial class TreeList : Control, ISupportInitialize
    {
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        internal readonly TreeView View;
        private object dataSource;
        private TreeListNode focusedNode;
        private int updateLevel;
        private int nextId;
        private object stateImageList, selectImageList;
        private bool syncing;

        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
            Controls.Add(View);
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            View.AfterSelect += (s, e) => { if (!syncing) FocusedNode = e.Node?.Tag as TreeListNode; };
            View.AfterExpand += (s, e) => { if (e.Node.Tag is TreeListNode n) AfterExpand?.Invoke(this, new NodeEventArgs(n)); };
            View.AfterCollapse += (s, e) => { if (e.Node.Tag is TreeListNode n) AfterCollapse?.Invoke(this, new NodeEventArgs(n)); };
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.MouseDown += (s, e) => { if (e.Button == MouseButtons.Right) { var n = View.GetNodeAt(e.Location); if (n != null) View.SelectedNode = n; } OnMouseDown(e); };
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseMove += (s, e) => OnMouseMove(e);
        }

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public OptionsLayoutTreeList OptionsLayout { get; } = new OptionsLayoutTreeList();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public ToolTipController ToolTipController
        {
            get => toolTip;
            set { toolTip?.Detach(this, View); toolTip = value; toolTip?.Attach(this, View); }
        }
        private ToolTipController toolTip;

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; View.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private BorderStyles borderStyle = BorderStyles.NoBorder;

        public int RowHeight
        {
            get => View.ItemHeight;
            set { if (value > 0) View.ItemHeight = value; }
        }

        /// <summary>Images shown before the nodes' text (an ImageList or an ImageCollection).</summary>
        public object StateImageList
        {
            get => stateImageList;
            set { stateImageList = value; UpdateImageList(); }
        }

        public object SelectImageList
        {
            get => selectImageList;
            set { selectImageList = value; UpdateImageList(); }
        }

        private void UpdateImageList()
        {
            var source = stateImageList ?? selectImageList;
            View.ImageList = source as ImageList ?? (source as ImageCollection)?.ImageList;
            RefreshAllNodes();
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetStateImageEventHandler GetStateImage;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event EventHandler SelectionChanged;

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (value != null && value.TreeList != this) value = null;
                if (ReferenceEquals(focusedNode, value)) return;
                var old = focusedNode;
                focusedNode = value;
                syncing = true;
                try { View.SelectedNode = value?.ViewNode; }
                finally { syncing = false; }
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        /// <summary>
        /// A list of records, or an IVirtualTreeListData root; setting it rebuilds the nodes, and so does
        /// a record added to or removed from a list that tells of its changes.
        /// </summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnDataSourceListChanged;
                dataSource = value;
                if (dataSource is IBindingList list) list.ListChanged += OnDataSourceListChanged;
                RefreshDataSource();
            }
        }

        private void OnDataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged && !IsDisposed) RefreshDataSource();
        }

        /// <summary>Rebuilds the nodes; the focused record keeps the focus.</summary>
        public void RefreshDataSource()
        {
            object focused = focusedNode?.Record;
            BeginUpdate();
            try
            {
                Nodes.Clear();
                if (dataSource is IVirtualTreeListData root)
                    AddVirtualChildren(Nodes, root);
                else if (dataSource is IEnumerable records)
                    AddBoundRecords(records.Cast<object>().ToList());
            }
            finally { EndUpdate(); }
            if (focused != null)
                FocusedNode = AllNodes(Nodes).FirstOrDefault(n => n.Record == focused) ?? FocusedNode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dataSource is IBindingList list) list.ListChanged -= OnDataSourceListChanged;
            base.Dispose(disposing);
        }

        private void AddVirtualChildren(TreeListNodes target, object parent)
        {
            var info = new VirtualTreeGetChildNodesInfo(parent);
            (parent as IVirtualTreeListData)?.VirtualTreeGetChildNodes(info);
            if (info.Children == null) return;
            foreach (var child in info.Children)
            {
                var node = target.Add(child);
                AddVirtualChildren(node.Nodes, child);
            }
        }

        private void AddBoundRecords(List<object> records)
        {
            var keys = new Dictionary<object, TreeListNode>();
            var pending = new List<object>(records);
            var byKey = new Dictionary<object, object>();
            foreach (var r in records) { var k = ReadField(r, KeyFieldName); if (k != null && !byKey.ContainsKey(k)) byKey[k] = r; }
            // Records come in list order; a record whose parent is not in the list is a root.
            bool progress = true;
            while (pending.Count > 0 && progress)
            {
                progress = false;
                foreach (var r in pending.ToList())
                {
                    var key = ReadField(r, KeyFieldName);
                    var parentKey = ReadField(r, ParentFieldName);
                    TreeListNodes target;
                    if (parentKey == null || Equals(parentKey, key) || !byKey.ContainsKey(parentKey)) target = Nodes;
                    else if (keys.TryGetValue(parentKey, out var parentNode)) target = parentNode.Nodes;
                    else continue;
                    var node = target.Add(r);
                    if (key != null && !keys.ContainsKey(key)) keys[key] = node;
                    pending.Remove(r);
                    progress = true;
                }
            }
            foreach (var r in pending) Nodes.Add(r);
        }

        internal static object ReadField(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            var prop = TypeDescriptor.GetProperties(record)[field];
            return prop?.GetValue(record);
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        public TreeListNode FindNodeByKeyID(object keyID) =>
            AllNodes(Nodes).FirstOrDefault(n => Equals(ReadField(n.Record, KeyFieldName), keyID) || (n.Record == null && Equals(n.Id, keyID)));

        public TreeListNode FindNodeByID(int id) => AllNodes(Nodes).FirstOrDefault(n => n.Id == id);

        internal static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (var c in AllNodes(n.Nodes)) yield return c;
            }
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var target = parentNode?.Nodes ?? Nodes;
            var node = target.Add((object)null);
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.SetValue(Columns[i], values[i]);
            return node;
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var viewPoint = View.PointToClient(PointToScreen(point));
            var info = View.HitTest(viewPoint);
            var node = info.Node?.Tag as TreeListNode;
            var column = node != null ? Columns.VisibleColumns.FirstOrDefault() : null;
            var type = node == null ? HitInfoType.Empty
                : info.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button
                : info.Location == TreeViewHitTestLocations.Image ? HitInfoType.StateImage : HitInfoType.Cell;
            return new TreeListHitInfo(node, column, type);
        }

        public void BeginUpdate() { if (updateLevel++ == 0) View.BeginUpdate(); }
        public void EndUpdate() { if (updateLevel > 0 && --updateLevel == 0) { View.EndUpdate(); } }
        public void ExpandAll() => View.ExpandAll();
        public void CollapseAll() => View.CollapseAll();
        public void ClearNodes() => Nodes.Clear();

        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();

        internal int NextId() => nextId++;

        internal void RefreshAllNodes()
        {
            foreach (var n in AllNodes(Nodes)) RefreshNode(n);
        }

        /// <summary>Writes the node's column values and state image into its TreeView line.</summary>
        internal void RefreshNode(TreeListNode node)
        {
            var visible = Columns.VisibleColumns.ToList();
            if (visible.Count == 0 && Columns.Count > 0) visible.Add(Columns[0]);
            node.ViewNode.Text = string.Join("    ", visible.Select(c => Convert.ToString(node.GetValue(c)) ?? ""));
            int image = node.StateImageIndex;
            if (GetStateImage != null)
            {
                var e = new GetStateImageEventArgs(node, image);
                GetStateImage(this, e);
                image = e.NodeImageIndex;
            }
            if (View.ImageList != null) { node.ViewNode.ImageIndex = image; node.ViewNode.SelectedImageIndex = image; }
        }

        internal object ReadCell(TreeListNode node, TreeListColumn column)
        {
            if (column == null) return null;
            if (node.Values.TryGetValue(column, out var v)) return v;
            if (node.Record == null) return null;
            if (dataSource is IVirtualTreeListData && node.Record is IVirtualTreeListData data)
            {
                var info = new VirtualTreeGetCellValueInfo(node.Record, column);
                data.VirtualTreeGetCellValue(info);
                return info.CellData;
            }
            return ReadField(node.Record, column.FieldName);
        }

        internal void WriteCell(TreeListNode node, TreeListColumn column, object value)
        {
            if (column == null) return;
            if (node.Record is IVirtualTreeListData data)
            {
                var info = new VirtualTreeSetCellValueInfo(node.Record, column, ReadCell(node, column), value);
                data.VirtualTreeSetCellValue(info);
                if (!info.Cancel) node.Values[column] = value;
            }
            else if (node.Record != null && TypeDescriptor.GetProperties(node.Record)[column.FieldName ?? ""] is PropertyDescriptor p && !p.IsReadOnly)
                p.SetValue(node.Record, value);
            else node.Values[column] = value;
            RefreshNode(node);
        }

        internal void NodeRemoved(TreeListNode node)
        {
            if (focusedNode != null && (focusedNode == node || focusedNode.IsChildOf(node))) FocusedNode = null;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a TreeList: its record (or own values) and its TreeView line.</summary>
    public partial class TreeListNode
    {
        internal readonly TreeNode ViewNode;
        internal readonly Dictionary<TreeListColumn, object> Values = new Dictionary<TreeListColumn, object>();
        private int stateImageIndex = -1;

        internal TreeListNode(TreeList treeList, TreeListNode parent, object record)
        {
            TreeList = treeList;
            ParentNode = parent;
            Record = record;
            Id = treeList.NextId();
            ViewNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(treeList, this);
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }
        public object Tag { get; set; }
        internal object Record { get; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;

        public bool Expanded
        {
            get => ViewNode.IsExpanded;
            set { if (value) ViewNode.Expand(); else ViewNode.Collapse(); }
        }

        public bool Selected => TreeList?.FocusedNode == this;
        public bool Focused => TreeList?.FocusedNode == this;

        public int StateImageIndex
        {
            get => stateImageIndex;
            set { stateImageIndex = value; TreeList?.RefreshNode(this); }
        }

        public object GetValue(TreeListColumn column) => TreeList.ReadCell(this, column);
        public object GetValue(object columnId) => TreeList.ReadCell(this, TreeList.Columns.Find(columnId));
        public string GetDisplayText(TreeListColumn column) => Convert.ToString(GetValue(column));
        public void SetValue(TreeListColumn column, object value) => TreeList.WriteCell(this, column, value);
        public void SetValue(object columnId, object value) => TreeList.WriteCell(this, TreeList.Columns.Find(columnId), value);

        public bool IsChildOf(TreeListNode node)
        {
            for (var p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true;
            return false;
        }
    }

    public partial class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();
        private readonly TreeList treeList;
        private readonly TreeListNode owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner) { this.treeList = treeList; this.owner = owner; }

        private TreeNodeCollection ViewNodes => owner == null ? treeList.View.Nodes : owner.ViewNode.Nodes;

        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;
        public TreeListNode LastNode => list.Count > 0 ? list[list.Count - 1] : null;
        public TreeListNode ParentNode => owner;

        public TreeListNode Add(object record)
        {
            var node = new TreeListNode(treeList, owner, record);
            list.Add(node);
            ViewNodes.Add(node.ViewNode);
            treeList.RefreshNode(node);
            return node;
        }

        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node)) return;
            treeList.NodeRemoved(node);
            node.ViewNode.Remove();
        }

        public void Clear()
        {
            foreach (var n in list.ToList()) Remove(n);
        }

        public int IndexOf(TreeListNode node) => list.IndexOf(node);
        public IEnumerator GetEnumerator() => list.ToList().GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public partial class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public partial class TreeListColumn
    {
        private bool visible = true;
        private int visibleIndex = -1;
        private string fieldName;
        internal TreeList TreeList;

        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }

        public string FieldName { get => fieldName; set { fieldName = value; TreeList?.RefreshAllNodes(); } }
        public bool Visible
        {
            get => visible;
            set { visible = value; if (!value) visibleIndex = -1; else if (visibleIndex < 0) visibleIndex = TreeList?.Columns.VisibleColumns.Count() ?? 0; TreeList?.RefreshAllNodes(); }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; TreeList?.RefreshAllNodes(); }
        }
    }

    public partial class TreeListColumnCollection : IEnumerable
    {
        private readonly List<TreeListColumn> list = new List<TreeListColumn>();
        private readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count => list.Count;
        public TreeListColumn this[int index] => list[index];
        public TreeListColumn this[string fieldName] => list.FirstOrDefault(c => c.FieldName == fieldName || c.Name == fieldName);

        internal IEnumerable<TreeListColumn> VisibleColumns => list.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);

        internal TreeListColumn Find(object id) =>
            id is TreeListColumn c ? c : id is int i ? (i >= 0 && i < list.Count ? list[i] : null) : this[Convert.ToString(id)];

        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }

        public void Add(TreeListColumn column)
        {
            column.TreeList = owner;
            list.Add(column);
            owner.RefreshAllNodes();
        }

        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public int IndexOf(TreeListColumn column) => list.IndexOf(column);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions { internal static class Namespace { } }
namespace DevExpress.XtraTreeList.Localization { internal static class Namespace { } }

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Names a cell for a tool tip; two infos for the same cell are equal, so the tip stays while the mouse is in it.</summary>
    public partial class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object data) { Node = node; Column = column; Data = data; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Data { get; }
        public override bool Equals(object obj) => obj is TreeListCellToolTipInfo o && o.Node == Node && o.Column == Column;
        public override int GetHashCode() => (Node?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);
    }
}
