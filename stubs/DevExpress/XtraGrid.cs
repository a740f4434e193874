// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows a list of records through a DataGridView that fills the control. The MainView (a GridView)
    /// gives the columns (FieldName, Caption, order) and the behaviour; row handles are the rows' indexes.
    /// </summary>
    public partial class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new KeyGrid
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BorderStyle = System.Windows.Forms.BorderStyle.None,
            BackgroundColor = SystemColors.Window, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, ReadOnly = true
        };
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            Controls.Add(Grid);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
        }

        /// <summary>Enter outside an editor is a key pressed in the grid, as in the XtraGrid, not a move to the next row.</summary>
        private sealed class KeyGrid : DataGridView
        {
            protected override bool ProcessDialogKey(Keys keyData) => keyData == Keys.Enter && !IsCurrentCellInEditMode ? false : base.ProcessDialogKey(keyData);
            protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.KeyData == Keys.Enter && !IsCurrentCellInEditMode ? false : base.ProcessDataGridViewKey(e);
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; } }
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Rebind(); }
        }

        internal void Rebind()
        {
            (mainView as GridView)?.Bind(dataSource);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Rebind(); }
    }

    public partial class RepositoryItemCollection : CollectionBase
    {
        public int Add(RepositoryItem item) => List.Add(item);
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
    }

    public partial class ViewRepositoryCollection : CollectionBase
    {
        public int Add(BaseView view) => List.Add(view);
        public void AddRange(BaseView[] views) { foreach (var v in views) List.Add(v); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public partial class GridColumn
    {
        private bool visible;
        private int visibleIndex = -1;
        internal GridView View;
        internal DataGridViewTextBoxColumn Shown;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; } = 75;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }

        public bool Visible
        {
            get => visible;
            set { visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Cast<GridColumn>().Count(c => c.Visible && c != this) ?? 0; if (!value) visibleIndex = -1; View?.Rebuild(); }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; View?.Rebuild(); }
        }
    }

    public partial class GridColumnCollection : CollectionBase
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public GridColumn this[int index] => (GridColumn)List[index];
        public GridColumn this[string fieldName] => List.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName);
        public int Add(GridColumn column) => List.Add(column);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) List.Add(c); }
        protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.Rebuild(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto }

    /// <summary>A view of a GridControl: its columns, options and row events.</summary>
    public partial class BaseView : Component
    {
        private GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get => grid;
            set { if (grid == value) return; grid = value; OnGridControlChanged(); }
        }
        protected virtual void OnGridControlChanged() { }
        public BorderStyles BorderStyle { get; set; }
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
    }

    public partial class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public partial class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, object cellValue, string displayText, Rectangle bounds, AppearanceObject appearance)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public partial class GridOptionsBehavior
    {
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
    public partial class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }
    public partial class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool UseTabKey { get; set; } = true;
    }
    public partial class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }
    public partial class GridOptionsView
    {
        public bool RowAutoHeight { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowBands { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public partial class GridViewAppearances
    {
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridHitInfo hitInfo, Point point) { MenuType = menuType; HitInfo = hitInfo; Point = point; }
        public GridMenuType MenuType { get; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Rows of records with columns, on the GridControl's DataGridView.</summary>
    public partial class GridView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue + 1;
        private IList rows = new object[0];
        private int focused = InvalidRowHandle;
        private bool syncing;

        public GridView() { Columns = CreateColumns(); }
        protected virtual GridColumnCollection CreateColumns() => new GridColumnCollection(this);

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection => optionsSelection ?? (optionsSelection = CreateOptionsSelection());
        private GridOptionsSelection optionsSelection;
        protected virtual GridOptionsSelection CreateOptionsSelection() => new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public int RowHeight { get => rowHeight; set { rowHeight = value; if (Grid != null && value > 0) Grid.RowTemplate.Height = value; } }
        private int rowHeight = -1;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler HiddenEditor;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        private DataGridView Grid => GridControl?.Grid;

        protected override void OnGridControlChanged()
        {
            var g = Grid;
            if (g == null) return;
            g.SelectionChanged += (s, e) => { if (!syncing) { SyncFocus(); SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1)); } };
            g.CellPainting += OnCellPainting;
            // A field of the row's own type that the list's item type lacks is read from the row itself.
            g.CellFormatting += (s, e) => { if (e.Value == null && e.RowIndex >= 0 && g.Columns[e.ColumnIndex].Tag is GridColumn c) e.Value = GetRowCellValue(e.RowIndex, c); };
            g.KeyDown += (s, e) => RaiseKeyDown(e);
            g.KeyUp += (s, e) => RaiseKeyUp(e);
            g.KeyPress += (s, e) => RaiseKeyPress(e);
            g.MouseDoubleClick += (s, e) => RaiseDoubleClick(e);
            g.MouseClick += (s, e) => RaiseClick(e);
            // A click gives the grid the keyboard, also when its form's focus was elsewhere; a right click on
            // a row that is not selected focuses and selects it, for its context menu.
            g.MouseDown += (s, e) =>
            {
                g.Focus();
                var row = e.Button == MouseButtons.Right ? g.HitTest(e.X, e.Y).RowIndex : -1;
                if (row >= 0 && !g.Rows[row].Selected) { g.ClearSelection(); g.CurrentCell = g.Rows[row].Cells[0]; }
            };
            g.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var hit = CalcHitInfo(e.Location);
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(hit.InRow ? GridMenuType.Row : GridMenuType.User, hit, e.Location));
            };
            g.CellBeginEdit += (s, e) => { var c = new CancelEventArgs(); ShowingEditor?.Invoke(this, c); e.Cancel = c.Cancel; };
            g.CellValidating += (s, e) =>
            {
                if (!g.IsCurrentCellInEditMode) return;
                var v = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
                ValidatingEditor?.Invoke(this, v);
                if (!v.Valid) { e.Cancel = true; g.Rows[e.RowIndex].ErrorText = v.ErrorText; }
                else g.Rows[e.RowIndex].ErrorText = "";
            };
            g.CellEndEdit += (s, e) => { g.ReadOnly = true; HiddenEditor?.Invoke(this, EventArgs.Empty); };
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            if (rowHeight > 0) g.RowTemplate.Height = rowHeight;
            Rebuild();
            GridControl.Rebind();
        }

        /// <summary>Makes one DataGridView column per visible column, in VisibleIndex order.</summary>
        internal void Rebuild()
        {
            var g = Grid;
            if (g == null) return;
            g.Columns.Clear();
            foreach (var c in Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                c.Shown = new DataGridViewTextBoxColumn { HeaderText = c.Caption, DataPropertyName = c.FieldName, Name = c.Name ?? c.FieldName, Tag = c, MinimumWidth = 2 };
                if (c.OptionsColumn.FixedWidth) { c.Shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; c.Shown.Width = c.Width; }
                g.Columns.Add(c.Shown);
            }
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.CellBorderStyle = OptionsView.ShowHorizontalLines == DefaultBoolean.False && OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.Single;
        }

        internal void Bind(object dataSource)
        {
            rows = dataSource as IList ?? (dataSource as IEnumerable)?.Cast<object>().ToList() ?? (IList)new object[0];
            var g = Grid;
            if (g == null) return;
            syncing = true;
            try
            {
                g.DataSource = null;
                g.DataSource = new BindingSource { DataSource = rows };
                g.ClearSelection();
            }
            finally { syncing = false; }
            SyncFocus();
        }

        private void SyncFocus()
        {
            int now = Grid?.CurrentCell?.RowIndex ?? InvalidRowHandle;
            if (now == focused) return;
            int prev = focused;
            focused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        public int RowCount => rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public int GetRowHandle(int dataSourceIndex) => IsValidRowHandle(dataSourceIndex) ? dataSourceIndex : InvalidRowHandle;
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRow(rowHandle) is object r && column != null ? TypeDescriptor.GetProperties(r)[column.FieldName ?? ""]?.GetValue(r) : null;

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                var g = Grid;
                if (g == null || !IsValidRowHandle(value) || g.Columns.Count == 0) return;
                g.CurrentCell = g.Rows[value].Cells[0];
                SyncFocus();
            }
        }

        public int SelectedRowsCount => Grid?.SelectedRows.Count ?? 0;
        public int[] GetSelectedRows() => Grid == null ? new int[0] : Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        public bool IsRowSelected(int rowHandle) => Grid != null && IsValidRowHandle(rowHandle) && Grid.Rows[rowHandle].Selected;
        public void SelectRow(int rowHandle) { if (Grid != null && IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (Grid != null && IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = false; }
        public void ClearSelection() => Grid?.ClearSelection();
        public bool IsEditing => Grid?.IsCurrentCellInEditMode ?? false;

        /// <summary>Opens the focused cell for editing when the view is editable.</summary>
        public void ShowEditor()
        {
            var g = Grid;
            if (g == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || g.CurrentCell == null) return;
            var column = (g.CurrentCell.OwningColumn?.Tag as GridColumn);
            if (column != null && (!column.OptionsColumn.AllowEdit || !column.OptionsColumn.AllowFocus))
            {
                var editable = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => (c.Tag as GridColumn)?.OptionsColumn.AllowFocus != false);
                if (editable == null) return;
                g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[editable.Index];
            }
            g.ReadOnly = false;
            g.BeginEdit(true);
        }

        public void CloseEditor() { if (Grid?.IsCurrentCellInEditMode == true) Grid.EndEdit(); }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var g = Grid;
            var info = g?.HitTest(point.X, point.Y);
            int row = info != null && info.RowIndex >= 0 ? info.RowIndex : InvalidRowHandle;
            var column = info != null && info.ColumnIndex >= 0 ? g.Columns[info.ColumnIndex].Tag as GridColumn : null;
            return new GridHitInfo(row, column, info?.Type == DataGridViewHitTestType.Cell);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            var appearance = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.RowIndex, column, e.Value, Convert.ToString(e.FormattedValue), e.CellBounds, appearance);
            CustomDrawCell(this, args);
            if (args.Handled) { e.Handled = true; return; }
            e.CellStyle.BackColor = appearance.BackColor;
            e.CellStyle.SelectionBackColor = appearance.BackColor;
            e.CellStyle.ForeColor = appearance.ForeColor;
            e.CellStyle.SelectionForeColor = appearance.ForeColor;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo
    {
        public GridHitInfo(int rowHandle, GridColumn column, bool inRow) { RowHandle = rowHandle; Column = column; InRow = inRow; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public bool InRow { get; }
        public bool InRowCell => InRow && Column != null;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridColumn : GridColumn
    {
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }

    public partial class GridBandColumnCollection : CollectionBase
    {
        public BandedGridColumn this[int index] => (BandedGridColumn)List[index];
        public int Add(BandedGridColumn column) => List.Add(column);
    }

    public partial class GridBand
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
    }

    public partial class GridBandCollection : CollectionBase
    {
        public GridBand this[int index] => (GridBand)List[index];
        public int Add(GridBand band) => List.Add(band);
        public void AddRange(GridBand[] bands) { foreach (var b in bands) List.Add(b); }
    }

    /// <summary>A grid view whose columns are grouped into bands; the columns show as in a GridView.</summary>
    public partial class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo CalcHitInfo(Point point)
        {
            var h = base.CalcHitInfo(point);
            return new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo(h.RowHandle, h.Column, h.InRow);
        }
    }

    public partial class AdvBandedGridOptionsSelection : DevExpress.XtraGrid.Views.Grid.GridOptionsSelection { }

    public partial class AdvBandedGridView : BandedGridView
    {
        public new AdvBandedGridOptionsSelection OptionsSelection => (AdvBandedGridOptionsSelection)base.OptionsSelection;
        protected override DevExpress.XtraGrid.Views.Grid.GridOptionsSelection CreateOptionsSelection() => new AdvBandedGridOptionsSelection();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public partial class BandedGridHitInfo : GridHitInfo
    {
        public BandedGridHitInfo(int rowHandle, GridColumn column, bool inRow) : base(rowHandle, column, inRow) { }
    }
}

namespace DevExpress.XtraGrid.Menu { internal static class Namespace { } }
