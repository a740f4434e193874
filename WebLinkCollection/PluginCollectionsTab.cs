/*
 * Shows the items of the currently bound Index in a DevExpress grid and runs commands on the files
 * behind them. The grid gets its data through the Index property, which a SetIndexMessage in
 * PropagateMessage sets; RaiseMessage routes list-change, item-move and error messages to
 * handlers. Toolbar and popup-menu handlers act on the selected or focused rows: open, delete,
 * cut, copy, paste, create, move, rename and favorite toggling. IndexItemMoving and IndexItemMoved
 * share the snapshot fields, so a move is handled correctly only when its moving message comes
 * before its moved message with the same command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Framework.WinForms;
using CALVETO.Localization;
using CALVETO.Organizer;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;

namespace WebLinkCollection
{
    public partial class PluginCollectionsTab: PluginTabControl, IComponentsPublisher
    {
        /// <summary>
        /// Message ids compared against MessageInfo.Id in RaiseMessage and PropagateMessage.
        /// </summary>
        const int ListChangedMessage = 144843;
        const int IndexItemMovingMessage = 838278;
        const int IndexItemMovedMessage = 838279;
        const int RetranslateCollectionErrorMessage = 1194243;
        const int SetIndexMessage = 7886999;
        const int ChangeViewMessage = 37054343;

        /// <summary>
        /// Fetched from the plugin in the constructor; used only to call Activator after favorites
        /// are toggled.
        /// </summary>
        Controller controller;
        Index index;
        /// <summary>
        /// Snapshot written by IndexItemMoving and read by the deferred block in IndexItemMoved to
        /// restore the moved row's selection and focus.
        /// </summary>
        int currentCommand;
        bool wasSelected;
        bool singleSelection;
        bool wasFocused;
        /// <summary>
        /// Set by a plain F2 KeyDown in the view, so KeyUp starts editing only when the press also
        /// began in the view.
        /// </summary>
        bool editKeyPressed;
        /// <summary>
        /// Background colors applied per cell in gridView_CustomDrawCell.
        /// </summary>
        Color selectedRowColor = Color.FromArgb(226, 234, 253);
        Color rowColor = Color.White;
        /// <summary>
        /// Title text is drawn on one line, cut with an ellipsis and centered vertically in the
        /// row.
        /// </summary>
        StringFormat titleFormat = new StringFormat(StringFormatFlags.NoWrap) {
            Alignment = StringAlignment.Near,
            Trimming = StringTrimming.EllipsisCharacter,
            LineAlignment = StringAlignment.Center
        };
        /// <summary>
        /// Reused and overwritten on each draw of a favorite row, so it holds only the last drawn
        /// image position.
        /// </summary>
        Rectangle favoriteBounds = default(Rectangle);
        Bitmap favoriteImage = global::Localization.LocalizedText.favorite;

        /// <summary>
        /// Builds no controls and sets no controller; only the plugin constructor creates the UI.
        /// </summary>
        public PluginCollectionsTab()
        {
        }

        /// <summary>
        /// The controller is read before InitializeComponent, and translation runs only after the
        /// controls exist. The two bars are handed to the base class, and the popup menu is
        /// attached to the grid as its context menu.
        /// </summary>
        public PluginCollectionsTab(Plugin plugin) : base(plugin)
        {
            this.controller = Plugin.GetController();
            InitializeComponent();
            LocalizationHelper.TranslateForm(this, 102);
            ScrollHelper.Subscribe(this.grid, null, false, IntPtr.Zero);
            this.Text = LocalizationHelper.Localize("Collections", 102, 0);
            grid.Select();
            PrimaryBar = mainBar;
            SecondaryBar = ToolBar;
            barManager.SetPopupContextMenu(grid, popupMenu);
        }

        /// <summary>
        /// Assumes the new parent is an XtraTabPage, because any other parent makes the cast throw.
        /// The page icon and the bar controller are set only while the tab is attached.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if(Parent!=null) {
                XtraTabPage page = (XtraTabPage)Parent;
                page.Image = global::Localization.LocalizedText.tab_collections;
                barManager.Controller = IMessagesExtensions.ServiceRequest<BarAndDockingController>(this, 0);
            }
        }

        #region Message raising and propagation

        /// <summary>
        /// The tab receives the message itself before dispatching by id and passing it to the base.
        /// The first item branch excludes the error id, so an error message carrying an IndexItem
        /// still reaches the last branch.
        /// </summary>
        public override void RaiseMessage(MessageInfo info)
        {
            this.ReceiveMessage<PluginCollectionsTab>(this, info, 0);
            if(info.Id==ListChangedMessage) {
                Controller_ListChanged((ListChangedEventArgs)info.Data);
            } else if(info.Object is IndexItem && info.Id!=RetranslateCollectionErrorMessage) {
                if(info.Id==IndexItemMovingMessage)
                    IndexItemMoving(info.Command,(IndexItem)info.Object,(int)info.Data);
                else if(info.Id==IndexItemMovedMessage)
                    IndexItemMoved(info.Command,(IndexItem)info.Object,(int)info.Data);
            } else if(info.Id==RetranslateCollectionErrorMessage) {
                IndexRetraslateCollectionErrorInfo((IndexItem)info.Object,info.Command);
            }
            base.RaiseMessage(info);
        }

        PluginCollections Plugin {
            get { return (PluginCollections)base.CurrentPlugin; }
        }

        /// <summary>
        /// Assigning the same index does nothing. The previous index has its View cleared before
        /// the grid is rebound, and the new one points its View at this tab. Null empties the grid.
        /// </summary>
        Index Index {
            get { return this.index; }
            set { 
                if(this.index==value)
                    return;
                Index previous = this.index;
                this.index = value;
                if(previous!=null) {
                    previous.View = null;
                }

                grid.DataSource = this.index;
                if(this.index!=null)
                    this.index.View = this;
            }
        }

        /// <summary>
        /// SetIndexMessage swaps the bound index, and ChangeViewMessage renews the scroll
        /// subscription of the grid.
        /// </summary>
        public override void PropagateMessage(MessageInfo info)
        {
            switch(info.Id) {
                case SetIndexMessage:
                    Index = (Index)info.Data;
                    break;
                case ChangeViewMessage:
                    ScrollHelper.Subscribe(this.grid, null, false, IntPtr.Zero);
                    break;
            }
            base.PropagateMessage(info);
        }

        #endregion

        #region Instance behaviour

        /// <summary>
        /// Clears the selection and then selects the row of each item the index contains; items
        /// that are missing, or a null array, select nothing. If any row ends up selected but the
        /// focused row is empty or unselected, focus moves to the first selected row. For example,
        /// items at data indices 3 and 7 with focus on row 0 leave rows 3 and 7 selected and move
        /// focus to the first of them.
        /// </summary>
        public OrgIndexItem[] Selection {
            set {
                gridView.ClearSelection();
                Index index = Index;
                if(value!=null && index!=null) {
                    foreach(IndexItem item in value) {
                        int dataIndex = index.IndexOf(item);
                        if(dataIndex>=0)
                            gridView.SelectRow(gridView.GetRowHandle(dataIndex));
                    }
                }

                if(gridView.SelectedRowsCount>0) {
                    IndexItem itemToFocus = (IndexItem)gridView.GetRow(gridView.FocusedRowHandle);
                    if(itemToFocus==null || !gridView.IsRowSelected(gridView.FocusedRowHandle))
                        gridView.FocusedRowHandle = gridView.GetSelectedRows().FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// The property grid gets the focused row, or the single selected row, or an array of all
        /// selected rows when there are several. Browser history gets the focused item, or the
        /// single selected item when nothing is focused.
        /// </summary>
        private void FocusedIndexItemChanged() {
            object focused = gridView.GetRow(gridView.FocusedRowHandle);
            if(gridView.SelectedRowsCount==1) {
                focused = gridView.GetSelectedRows().Select(i=>gridView.GetRow(i)).First();
            } else if(gridView.SelectedRowsCount>1) {
                focused = gridView.GetSelectedRows().Select(i=>gridView.GetRow(i)).ToArray();
            }
            Plugin.PropertyGridHost.SelectedObject = focused;

            IndexItem item = (IndexItem)gridView.GetFocusedRow();
            if(item==null && gridView.SelectedRowsCount==1)
                item = (IndexItem)gridView.GetSelectedRows().Select(i=>gridView.GetRow(i)).First();

            Plugin.BrowserHistory.FocusedIndexItemChanged(item);
        }
        #endregion

        /// <summary>
        /// Records whether the row at the old position was selected, whether it was the only
        /// selection (at most one row selected), and whether it had focus.
        /// </summary>
        private void IndexItemMoving(int command,IndexItem item,int index)
        {
            this.currentCommand = command;
            int rowHandle = gridView.GetRowHandle(index);
            this.wasSelected = gridView.IsRowSelected(rowHandle);
            this.singleSelection = gridView.SelectedRowsCount<=1;
            this.wasFocused = gridView.FocusedRowHandle == rowHandle;
        }

        /// <summary>
        /// Deferred so the grid has processed the move first. The block is skipped if a moving
        /// message from another command arrived in between. A sole selection is cleared and
        /// re-applied at the new row, while a multi-selection keeps its other rows. For example, a
        /// single row 2 that is selected and focused and moves to 5 ends up as the only selected
        /// row, 5, with focus.
        /// </summary>
        private void IndexItemMoved(int command,IndexItem item,int index)
        {
            CALVETO.Defer.BeginInvoke(new Action(delegate {
                if(this.currentCommand!=command)
                    return;
                int rowHandle = gridView.GetRowHandle(index);
                if(this.singleSelection && this.wasSelected)
                    gridView.ClearSelection();
                if(this.wasSelected)
                    gridView.SelectRow(rowHandle);
                if(this.wasFocused)
                    gridView.FocusedRowHandle = rowHandle;
            }));
        }

        /// <summary>
        /// Forces the tab visible before the base validation runs.
        /// </summary>
        public override void ValidateForm(bool set_visibility)
        {
            Visible = true;
            base.ValidateForm(set_visibility);
        }

        /// <summary>
        /// Reacts to a retranslation error only by validating the form, which makes the tab
        /// visible.
        /// </summary>
        public void IndexRetraslateCollectionErrorInfo(IndexItem indexitem, int command)
        {
            ValidateForm(true);
        }

        public void CollectionChanged(LinkCollection collection, string property)
        {
        }

        public void IndexPropertyChanged(object o, PropertyChangedEventArgs e)
        {
        }

        public void IndexItemPropertyChanged(IndexItem index_item, string property)
        {
        }

        /// <summary>
        /// Returns when the selected index belongs to Host. Otherwise it selects the index whose ID
        /// equals the selected index's ParentID, or the first index in Host when there is no match
        /// or nothing is selected.
        /// </summary>
        public void Controller_ListChanged(ListChangedEventArgs e)
        {
            Index parent = Plugin.Host.MainFormSelectedIndex;
            if(parent!=null && (object)parent.Controller==(object)Plugin.Host)
                return;

            OrgIndex sibling = parent!=null ? Plugin.Host.FirstOrDefault(i=>i.ID==parent.ParentID) : null;
            Plugin.Host.MainFormSelectedIndex = (Index)(sibling!=null ? sibling : Plugin.Host.FirstOrDefault());
        }

        /// <summary>
        /// Rows that are not IndexItems are ignored, and exceptions from showing the collection are
        /// swallowed.
        /// </summary>
        private void OpenItem(int rowHandle)
        {
            try {
                IndexItem item = gridView.GetRow(rowHandle) as IndexItem;
                if(item!=null)
                    Plugin.Host.BrowserForm.ShowCollection(item);
            }
            catch {
            }
        }

        /// <summary>
        /// Does nothing without a bound index. When the dialog in Create mode returns a path, the
        /// main form selects it and then opens it.
        /// </summary>
        private void ToolCreateCollectionClick(object sender, ItemClickEventArgs e)
        {
            try {
                if(this.Index==null)
                    return;

                ShellPathInfo dest = MoveCollectionForm.Show(this.Plugin.Host,this.Index,
                    null,MoveCollectionForm.DialogModeEnum.Create,this.Plugin.MainForm);
                if(dest!=null) {
                    this.Plugin.MainForm.CommandSelect(new ShellPathInfo[] { dest });
                    this.Plugin.MainForm.CommandOpenFile(dest,true);
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Collects the paths of the selected items that still exist on disk and hands them to the
        /// shell operation with undo allowed; an empty selection does nothing. If the operation
        /// reports failure or throws, the selected index is updated. The outer catch covers a
        /// failure of that update.
        /// </summary>
        private void DeleteCollectionItems(object sender, ItemClickEventArgs e)
        {
            try {
                try {
                    string[] paths = gridView.GetSelectedRows()
                        .Select(i=>(IndexItem)gridView.GetRow(i))
                        .Select(item=>item.File.Path)
                        .Where(p=>System.IO.File.Exists(p) || System.IO.Directory.Exists(p))
                        .ToArray();
                    if(paths.Count()>0) {
                        if(!FileOperations.TryShellFileOperation(this.Plugin.MainForm, paths, API.ShellOperations.FILEOP_FLAGS.FOF_ALLOWUNDO))
                            this.Plugin.Host.MainFormSelectedIndex.Update();
                    }
                }
                catch {
                    this.Plugin.Host.MainFormSelectedIndex.Update();
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Opens at most the first 10 selected rows.
        /// </summary>
        private void ToolOpenItemsClick(object sender, ItemClickEventArgs e)
        {
            foreach(int i in gridView.GetSelectedRows().Take(10)) {
                OpenItem(i);
            }
        }

        /// <summary>
        /// Passes nulls, which DeleteCollectionItems never reads.
        /// </summary>
        private void ToolDeleteItemsClick(object sender, ItemClickEventArgs e)
        {
            DeleteCollectionItems(null, null);
        }

        /// <summary>
        /// Editing is switched on only for this edit; gridView_HiddenEditor switches it off again,
        /// and gridView_ShowingEditor cancels it for read-only items.
        /// </summary>
        private void ItemRename(object sender, ItemClickEventArgs e)
        {
            gridView.OptionsBehavior.Editable = true;
            gridView.ShowEditor();
        }

        /// <summary>
        /// Runs the dialog in MoveOrRename mode for the focused item. The main form opens the
        /// result's parent folder only when Host finds an index for it without creating one. Any
        /// exception is swallowed.
        /// </summary>
        private void ToolModifyItemClick(object sender, ItemClickEventArgs e)
        {
            try {
                if(this.Index==null)
                    return;

                IndexItem item = (IndexItem)gridView.GetRow(gridView.FocusedRowHandle);
                if(item==null)
                    return;

                ShellPathInfo newpath = MoveCollectionForm.Show(this.Plugin.Host,this.Index,
                    item,MoveCollectionForm.DialogModeEnum.MoveOrRename,this.Plugin.MainForm);

                if(newpath==null)
                    return;

                OrgIndex target = this.Plugin.Host.GetIndex(newpath.ShellParent,false);
                if(target==null)
                    return;
                
                // Move or rename operation
                this.Plugin.MainForm.CommandOpenFolder(newpath.ShellParent);
            }
            catch {
            }
        }

        /// <summary>
        /// Sends the selected file paths to CopyCut with true; the copy handler below differs only
        /// by passing false.
        /// </summary>
        private void ToolCutMenuItems(object sender, ItemClickEventArgs e)
        {
            string[] collection = (
                from i in gridView.GetSelectedRows()
                select ((IndexItem)gridView.GetRow(i)).File.Path
                ).ToArray();

            API.ShellHelper.CopyCut(collection,true);
        }

        private void ToolCopyMenuItems(object sender, ItemClickEventArgs e)
        {
            string[] collection = (
                from i in gridView.GetSelectedRows()
                select ((IndexItem)gridView.GetRow(i)).File.Path
                ).ToArray();

            API.ShellHelper.CopyCut(collection,false);
        }

        /// <summary>
        /// Invokes the shell "paste" verb on the parent folder of the focused item, with the
        /// directory of the item's path as working directory. Items outside the file system are
        /// skipped, and a missing focused row ends in the swallowed exception.
        /// </summary>
        private void ToolPasteIntoItemClick(object sender, ItemClickEventArgs e)
        {
            try {
                ShellPathInfo path = ((IndexItem)gridView.GetFocusedRow()).File;
                if(!path.IsFileSystem)
                    return;

                new ShellPathInfo(path.ShellParent, new string[0]).IContextMenuInvokeCommand("paste",
                    System.IO.Path.GetDirectoryName(path.Path), Control.MousePosition);
            }
            catch {
            }
        }

        /// <summary>
        /// Like paste, but invokes "NewFolder" on the focused item's own path rather than on its
        /// parent.
        /// </summary>
        private void ToolCreateDirectoryClick(object sender, ItemClickEventArgs e)
        {
            try {
                ShellPathInfo path = ((IndexItem)gridView.GetRow(gridView.FocusedRowHandle)).File;
                if(!path.IsFileSystem)
                    return;

                new ShellPathInfo(path, new string[0]).IContextMenuInvokeCommand("NewFolder",
                    System.IO.Path.GetDirectoryName(path.Path), Control.MousePosition);
            }
            catch {
            }
        }

        /// <summary>
        /// The event arguments are cast to MouseEventArgs, and only a double-click that lands on a
        /// row opens the focused row.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            GridHitInfo info = gridView.CalcHitInfo((e as MouseEventArgs).Location);
            if(info.InRow)
                OpenItem(gridView.FocusedRowHandle);
        }

        /// <summary>
        /// Read-only items never enter edit mode; this assumes a focused row exists.
        /// </summary>
        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            IndexItem item = (IndexItem)gridView.GetRow(gridView.FocusedRowHandle);
            e.Cancel = item.ReadOnly;
        }

        private void gridView_HiddenEditor(object sender, EventArgs e)
        {
            gridView.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Unchanged text or a read-only item keeps the edit valid without touching the disk.
        /// Otherwise the edit is marked invalid first, so a bad file name or a rename that fails or
        /// throws rejects it. The new path is the old parent plus the typed title plus the old
        /// extension; for example, typing "new" for a file with extension ".txt" in folder P
        /// renames it to P\new.txt.
        /// </summary>
        private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            IndexItem item = (IndexItem)gridView.GetRow(gridView.FocusedRowHandle);
            if(item==null)
                return;
            
            if(item.ReadOnly)
                return;

            if(string.Equals((string)e.Value, item.Title))
                return;

            e.Valid = false;
            if(!PathInfo.CheckFileNameValidity((string)e.Value))
                return;

            string path = item.File.Parent.Combine(new string[] { e.Value + item.File.Extension }).Path;
            try {
                e.Valid = FileOperations.TransferPaths(this.Plugin.MainForm, (PathInfo)item.File.Path, (PathInfo)path, API.ShellOperations.FO_FUNC.FO_RENAME);
            }
            catch {
            }
        }

        /// <summary>
        /// F2 counts only without Ctrl, Alt or Shift.
        /// </summary>
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F2 && !e.Control && !e.Alt && !e.Shift)
                editKeyPressed = true;
        }

        /// <summary>
        /// Editing starts on release, so one press of F2 opens the editor once.
        /// </summary>
        private void gridView_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F2 && !e.Control && !e.Alt && !e.Shift && editKeyPressed) {
                editKeyPressed = false;
                gridView.OptionsBehavior.Editable = true;
                gridView.ShowEditor();
            }
        }

        private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            FocusedIndexItemChanged();
        }

        private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            FocusedIndexItemChanged();
        }

        /// <summary>
        /// Enter opens the focused item only while its ErrorState has no current failure.
        /// </summary>
        private void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            IndexItem item = (IndexItem)gridView.GetFocusedRow();
            if(e.KeyChar == '\r' && item!=null && item.ErrorState.CurrentFailure==null)
                OpenItem(gridView.FocusedRowHandle);
        }

        /// <summary>
        /// Selected rows get the highlight color except while an editor is open. Only the title
        /// column is drawn by hand; the details column keeps default drawing with the chosen
        /// background. A favorite row gives up 18 px on the right for a 16x16 image centered
        /// vertically. For example, with a row height of 25 and a width of 372, the image sits 4 px
        /// down at X + 354 and the text gets 354 px.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            e.Appearance.BackColor = gridView.IsRowSelected(e.RowHandle) && !gridView.IsEditing ? selectedRowColor : rowColor;
            if(e.Column.VisibleIndex!=1)
                return;

            IndexItem item = (IndexItem)gridView.GetRow(e.RowHandle);
            Rectangle bounds = e.Bounds;
            e.Appearance.FillRectangle(e.Cache, bounds);
            if(item.Favorite) {
                bounds.Width = bounds.Width - 18;
                favoriteBounds.X = bounds.Right;
                favoriteBounds.Y = bounds.Y + (bounds.Height - 16) / 2;
                favoriteBounds.Width = 16;
                favoriteBounds.Height = 16;
                e.Graphics.DrawImage(favoriteImage, favoriteBounds);
            }
            e.Appearance.DrawString(e.Cache, e.DisplayText, bounds, titleFormat);
            e.Handled = true;
        }

        /// <summary>
        /// The caption follows the favorite state of the first selected item, so with a mixed
        /// selection it reflects only that item.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            try {
                IndexItem item = gridView.GetSelectedRows().Select(i=>gridView.GetRow(i) as IndexItem).FirstOrDefault();
                tool_favorite_item.Caption = item!=null && item.Favorite
                    ? LocalizationHelper.Localize("Remove from favorites", 102, 0)
                    : LocalizationHelper.Localize("Add to favorites", 102, 0);
            }
            catch {
            }
        }

        /// <summary>
        /// Flips each selected item separately, so a mixed selection swaps states rather than
        /// making them equal; the controller is activated afterwards.
        /// </summary>
        private void ToolToggleFavoriteClick(object sender, ItemClickEventArgs e)
        {
            try {
                IEnumerable<IndexItem> items = gridView.GetSelectedRows().Select(i=>gridView.GetRow(i) as IndexItem);
                foreach(IndexItem item in items) {
                    item.Favorite = !item.Favorite;
                }
                this.controller.Activator();
            }
            catch {
            }
        }

        #region IComponentsPublisher Members

        /// <summary>
        /// Creates the container on demand when none exists, as after the parameterless
        /// constructor, and then returns its components.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components {
            get {
                if(components==null)
                    components = new System.ComponentModel.Container();
                return components.Components;
            }
        }

        #endregion
    }
}
