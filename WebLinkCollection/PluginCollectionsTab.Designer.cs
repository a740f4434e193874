namespace WebLinkCollection {
    partial class PluginCollectionsTab {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginCollectionsTab));
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grid_col_details = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grid_col_title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.tool_create_collection = new DevExpress.XtraBars.BarButtonItem();
            this.tool_delete_items = new DevExpress.XtraBars.BarButtonItem();
            this.tool_open_collection_folder_menu = new DevExpress.XtraBars.BarButtonItem();
            this.barPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tool_open_collection_item = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.ToolBar = new DevExpress.XtraBars.Bar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.tool_open_items = new DevExpress.XtraBars.BarButtonItem();
            this.tool_delete_selected = new DevExpress.XtraBars.BarButtonItem();
            this.tool_create_directory = new DevExpress.XtraBars.BarButtonItem();
            this.tool_cut_items = new DevExpress.XtraBars.BarButtonItem();
            this.tool_copy_items = new DevExpress.XtraBars.BarButtonItem();
            this.tool_paste_into_collection = new DevExpress.XtraBars.BarButtonItem();
            this.popup_rename = new DevExpress.XtraBars.BarButtonItem();
            this.tool_modify_item = new DevExpress.XtraBars.BarButtonItem();
            this.tool_favorite_item = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.but_copy_cut = new DevExpress.XtraBars.BarButtonItem();
            this.but_copy_paste = new DevExpress.XtraBars.BarButtonItem();
            this.popupPanel1 = new DevExpress.XtraEditors.PanelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.targetFolderName = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPanel1)).BeginInit();
            this.popupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(6, 6);
            this.grid.MainView = this.gridView;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(386, 512);
            this.grid.TabIndex = 0;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            // 
            // gridView
            // 
            this.gridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grid_col_details,
            this.grid_col_title});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.grid;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.RowHeight = 25;
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.HiddenEditor += new System.EventHandler(this.gridView_HiddenEditor);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            this.gridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyUp);
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView_ValidatingEditor);
            // 
            // grid_col_details
            // 
            this.grid_col_details.MinWidth = 16;
            this.grid_col_details.Name = "grid_col_details";
            this.grid_col_details.OptionsColumn.AllowFocus = false;
            this.grid_col_details.OptionsColumn.FixedWidth = true;
            this.grid_col_details.Visible = true;
            this.grid_col_details.VisibleIndex = 0;
            this.grid_col_details.Width = 16;
            // 
            // grid_col_title
            // 
            this.grid_col_title.AppearanceCell.Options.UseTextOptions = true;
            this.grid_col_title.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grid_col_title.Caption = "Title";
            this.grid_col_title.FieldName = "Title";
            this.grid_col_title.Name = "grid_col_title";
            this.grid_col_title.Visible = true;
            this.grid_col_title.VisibleIndex = 1;
            this.grid_col_title.Width = 372;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar,
            this.ToolBar});
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tool_open_items,
            this.tool_delete_selected,
            this.tool_create_directory,
            this.tool_create_collection,
            this.tool_delete_items,
            this.tool_cut_items,
            this.tool_copy_items,
            this.tool_paste_into_collection,
            this.popup_rename,
            this.tool_modify_item,
            this.tool_open_collection_folder_menu,
            this.tool_open_collection_item,
            this.tool_favorite_item});
            this.barManager.MaxItemId = 36;
            this.barManager.ShowFullMenus = true;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Menu";
            this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_create_collection),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_delete_items),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_open_collection_folder_menu)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.mainBar.Text = "Menu";
            this.mainBar.Visible = false;
            // 
            // tool_create_collection
            // 
            this.tool_create_collection.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.tool_create_collection.Caption = "New collection";
            this.tool_create_collection.Glyph = global::Localization.LocalizedText.tool_new;
            this.tool_create_collection.Hint = "Create collection...";
            this.tool_create_collection.Id = 10;
            this.tool_create_collection.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.tool_create_collection.Name = "tool_create_collection";
            this.tool_create_collection.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.tool_create_collection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolCreateCollectionClick);
            // 
            // tool_delete_items
            // 
            this.tool_delete_items.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.tool_delete_items.Caption = "Delete";
            this.tool_delete_items.Glyph = global::Localization.LocalizedText.tool_delete;
            this.tool_delete_items.Hint = "Delete collection folders";
            this.tool_delete_items.Id = 11;
            this.tool_delete_items.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.tool_delete_items.Name = "tool_delete_items";
            this.tool_delete_items.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.tool_delete_items.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteCollectionItems);
            // 
            // tool_open_collection_folder_menu
            // 
            this.tool_open_collection_folder_menu.ActAsDropDown = true;
            this.tool_open_collection_folder_menu.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.tool_open_collection_folder_menu.Caption = "Browse...";
            this.tool_open_collection_folder_menu.DropDownControl = this.barPopupMenu;
            this.tool_open_collection_folder_menu.Glyph = global::Localization.LocalizedText.tool_new;
            this.tool_open_collection_folder_menu.Id = 32;
            this.tool_open_collection_folder_menu.Name = "tool_open_collection_folder_menu";
            this.tool_open_collection_folder_menu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.tool_open_collection_folder_menu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barPopupMenu
            // 
            this.barPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_open_collection_item)});
            this.barPopupMenu.Manager = this.barManager;
            this.barPopupMenu.Name = "barPopupMenu";
            // 
            // tool_open_collection_item
            // 
            this.tool_open_collection_item.Caption = "Add into collection...";
            this.tool_open_collection_item.Glyph = global::Localization.LocalizedText.tool_new;
            this.tool_open_collection_item.Id = 33;
            this.tool_open_collection_item.Name = "tool_open_collection_item";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AutoSize = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 29);
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(398, 31);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // ToolBar
            // 
            this.ToolBar.BarName = "Tools";
            this.ToolBar.DockCol = 0;
            this.ToolBar.DockRow = 0;
            this.ToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.ToolBar.OptionsBar.AllowQuickCustomization = false;
            this.ToolBar.OptionsBar.DisableClose = true;
            this.ToolBar.OptionsBar.DrawDragBorder = false;
            this.ToolBar.Text = "Tools";
            this.ToolBar.Visible = false;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(398, 29);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 584);
            this.barDockControl2.Size = new System.Drawing.Size(398, 0);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl4.Location = new System.Drawing.Point(0, 29);
            this.barDockControl4.Size = new System.Drawing.Size(0, 555);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl3.Location = new System.Drawing.Point(398, 29);
            this.barDockControl3.Size = new System.Drawing.Size(0, 555);
            // 
            // tool_open_items
            // 
            this.tool_open_items.Caption = "Open";
            this.tool_open_items.Glyph = global::Localization.LocalizedText.tool_open_folder;
            this.tool_open_items.Hint = "Open selected collection...";
            this.tool_open_items.Id = 0;
            this.tool_open_items.Name = "tool_open_items";
            this.tool_open_items.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolOpenItemsClick);
            // 
            // tool_delete_selected
            // 
            this.tool_delete_selected.Caption = "Delete";
            this.tool_delete_selected.Glyph = global::Localization.LocalizedText.tool_delete;
            this.tool_delete_selected.Hint = "Delete collection folders";
            this.tool_delete_selected.Id = 1;
            this.tool_delete_selected.Name = "tool_delete_selected";
            this.tool_delete_selected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolDeleteItemsClick);
            // 
            // tool_create_directory
            // 
            this.tool_create_directory.Caption = "New Directory";
            this.tool_create_directory.Id = 2;
            this.tool_create_directory.Name = "tool_create_directory";
            this.tool_create_directory.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.tool_create_directory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolCreateDirectoryClick);
            // 
            // tool_cut_items
            // 
            this.tool_cut_items.Caption = "Cut collection folders";
            this.tool_cut_items.Glyph = global::Localization.LocalizedText.tool_cut;
            this.tool_cut_items.Id = 14;
            this.tool_cut_items.Name = "tool_cut_items";
            this.tool_cut_items.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.tool_cut_items.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolCutMenuItems);
            // 
            // tool_copy_items
            // 
            this.tool_copy_items.Caption = "Copy collection folders";
            this.tool_copy_items.Glyph = global::Localization.LocalizedText.tool_copy;
            this.tool_copy_items.Id = 15;
            this.tool_copy_items.Name = "tool_copy_items";
            this.tool_copy_items.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.tool_copy_items.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolCopyMenuItems);
            // 
            // tool_paste_into_collection
            // 
            this.tool_paste_into_collection.Caption = "Paste collection folders here";
            this.tool_paste_into_collection.Glyph = global::Localization.LocalizedText.tool_paste;
            this.tool_paste_into_collection.Id = 16;
            this.tool_paste_into_collection.Name = "tool_paste_into_collection";
            this.tool_paste_into_collection.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.tool_paste_into_collection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolPasteIntoItemClick);
            // 
            // popup_rename
            // 
            this.popup_rename.Caption = "Rename";
            this.popup_rename.Id = 17;
            this.popup_rename.Name = "popup_rename";
            this.popup_rename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemRename);
            // 
            // tool_modify_item
            // 
            this.tool_modify_item.Caption = "Move or rename...";
            this.tool_modify_item.Id = 18;
            this.tool_modify_item.Name = "tool_modify_item";
            this.tool_modify_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolModifyItemClick);
            // 
            // tool_favorite_item
            // 
            this.tool_favorite_item.Caption = "Add to favorites";
            this.tool_favorite_item.Id = 35;
            this.tool_favorite_item.Name = "tool_favorite_item";
            this.tool_favorite_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolToggleFavoriteClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_open_items),
            new DevExpress.XtraBars.LinkPersistInfo(this.popup_rename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_modify_item),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_delete_selected),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_cut_items, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_copy_items),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_paste_into_collection),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_create_directory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tool_favorite_item)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.MenuCaption = "Show menu";
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // alertControl
            // 
            this.alertControl.AllowHtmlText = true;
            this.alertControl.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slow;
            // 
            // but_copy_cut
            // 
            this.but_copy_cut.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.but_copy_cut.Caption = "Copy";
            this.but_copy_cut.Glyph = ((System.Drawing.Image)(resources.GetObject("but_copy_cut.Glyph")));
            this.but_copy_cut.Id = 5;
            this.but_copy_cut.Name = "but_copy_cut";
            this.but_copy_cut.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // but_copy_paste
            // 
            this.but_copy_paste.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.but_copy_paste.Caption = "Paste";
            this.but_copy_paste.Glyph = ((System.Drawing.Image)(resources.GetObject("but_copy_paste.Glyph")));
            this.but_copy_paste.Id = 5;
            this.but_copy_paste.Name = "but_copy_paste";
            this.but_copy_paste.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // popupPanel1
            // 
            this.popupPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupPanel1.Controls.Add(this.grid);
            this.popupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupPanel1.Location = new System.Drawing.Point(0, 60);
            this.popupPanel1.Name = "popupPanel1";
            this.popupPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.popupPanel1.Size = new System.Drawing.Size(398, 524);
            this.popupPanel1.TabIndex = 0;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // targetFolderName
            // 
            this.targetFolderName.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.targetFolderName.Caption = "OpenCollectionTarget";
            this.targetFolderName.Glyph = global::Localization.LocalizedText.tool_new;
            this.targetFolderName.Hint = "Open collection target";
            this.targetFolderName.Id = 10;
            this.targetFolderName.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.targetFolderName.Name = "targetFolderName";
            this.targetFolderName.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // PluginCollectionsTab
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupPanel1);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "PluginCollectionsTab";
            this.Size = new System.Drawing.Size(398, 584);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPanel1)).EndInit();
            this.popupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid;
        internal DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn grid_col_title;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        internal DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarButtonItem tool_open_items;
        private DevExpress.XtraBars.BarButtonItem tool_delete_selected;
        private DevExpress.XtraBars.BarButtonItem tool_create_directory;
        private DevExpress.XtraBars.BarButtonItem but_copy_cut;
        private DevExpress.XtraBars.BarButtonItem but_copy_paste;
        internal DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarButtonItem tool_create_collection;
        private DevExpress.XtraBars.BarButtonItem tool_delete_items;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraEditors.PanelControl popupPanel1;
        private DevExpress.XtraBars.BarButtonItem tool_cut_items;
        private DevExpress.XtraBars.BarButtonItem tool_copy_items;
        private DevExpress.XtraBars.BarButtonItem tool_paste_into_collection;
        private DevExpress.XtraBars.BarButtonItem popup_rename;
        private DevExpress.XtraBars.BarButtonItem tool_modify_item;
        private DevExpress.XtraBars.Bar ToolBar;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraGrid.Columns.GridColumn grid_col_details;
        private DevExpress.XtraBars.PopupMenu barPopupMenu;
        private DevExpress.XtraBars.BarButtonItem targetFolderName;
        private DevExpress.XtraBars.BarButtonItem tool_open_collection_folder_menu;
        private DevExpress.XtraBars.BarButtonItem tool_open_collection_item;
        private DevExpress.XtraBars.BarButtonItem tool_favorite_item;

    }
}
