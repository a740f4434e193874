namespace WebLinkCollection 
{
    public partial class CollectionView : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher, CALVETO.Framework.IMessages
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionView));
            this._OpenCollectionButton = new DevExpress.XtraBars.BarButtonItem();
            this._NewCollectionButton = new DevExpress.XtraBars.BarButtonItem();
            this._CollectionPropertiesButton = new DevExpress.XtraBars.BarButtonItem();
            this._tCancelButton = new DevExpress.XtraBars.BarButtonItem();
            this._SaveCollectionButton = new DevExpress.XtraBars.BarButtonItem();
            this._DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.popupContainerEdit02 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.documentsTab = new WebLinkCollection.XXtraTabControl();
            this.XtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this._persistentWindow = new CALVETO.PersistentWindow();
            this.xtraTabControl1 = new WebLinkCollection.XXtraTabControl();
            this.popupMenu5 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bs = new DevExpress.XtraBars.BarManager(this.components);
            this.m_FileBar = new DevExpress.XtraBars.Bar();
            this._Paste = new DevExpress.XtraBars.BarButtonItem();
            this._tCut = new DevExpress.XtraBars.BarButtonItem();
            this._Sort = new DevExpress.XtraBars.BarButtonItem();
            this._Delete = new DevExpress.XtraBars.BarButtonItem();
            this.m_ShowImageCheckEdit = new DevExpress.XtraBars.BarEditItem();
            this.m_ShowImageCheck = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.m_BackColorEdit = new DevExpress.XtraBars.BarEditItem();
            this._Refresh = new DevExpress.XtraBars.BarButtonItem();
            this._Export = new DevExpress.XtraBars.BarButtonItem();
            this._Import = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this._ToolsButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarLargeButtonItem();
            this._SettingsButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this._InfoButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.m_NavigationBar = new DevExpress.XtraBars.Bar();
            this._New = new DevExpress.XtraBars.BarButtonItem();
            this._Copy = new DevExpress.XtraBars.BarButtonItem();
            this._MoveFirst = new DevExpress.XtraBars.BarButtonItem();
            this._MoveLast = new DevExpress.XtraBars.BarButtonItem();
            this._PageUp = new DevExpress.XtraBars.BarButtonItem();
            this._PageDown = new DevExpress.XtraBars.BarButtonItem();
            this._Find = new DevExpress.XtraBars.BarButtonItem();
            this._FindNext = new DevExpress.XtraBars.BarButtonItem();
            this._MoveUp = new DevExpress.XtraBars.BarButtonItem();
            this._MoveDown = new DevExpress.XtraBars.BarButtonItem();
            this._ChangeDescription = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this._dm = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem105 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem106 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem107 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem108 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem109 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem110 = new DevExpress.XtraBars.BarButtonItem();
            this.barWindowMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1110 = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController2 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.m_ControlPanel = new WebLinkCollection.SubstsControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.m_FindToolbar = new WebLinkCollection.FindToolbar();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu4 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsTab)).BeginInit();
            this.documentsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ShowImageCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).BeginInit();
            this.SuspendLayout();
            // 
            // _OpenCollectionButton
            // 
            this._OpenCollectionButton.Caption = "Open...";
            this._OpenCollectionButton.Glyph = ((System.Drawing.Image)(resources.GetObject("OpenCollectionButton.Glyph")));
            this._OpenCollectionButton.Id = 63;
            this._OpenCollectionButton.Name = "OpenCollectionButton";
            this._OpenCollectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._OpenCollectionButton_Click);
            // 
            // _NewCollectionButton
            // 
            this._NewCollectionButton.Caption = "New";
            this._NewCollectionButton.Glyph = ((System.Drawing.Image)(resources.GetObject("NewCollectionButton.Glyph")));
            this._NewCollectionButton.Id = 64;
            this._NewCollectionButton.Name = "NewCollectionButton";
            this._NewCollectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeferNewCollection);
            // 
            // _CollectionPropertiesButton
            // 
            this._CollectionPropertiesButton.Caption = "Properties";
            this._CollectionPropertiesButton.Id = 65;
            this._CollectionPropertiesButton.Name = "_CollectionPropertiesButton";
            this._CollectionPropertiesButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // _tCancelButton
            // 
            this._tCancelButton.Caption = "Cancel";
            this._tCancelButton.Id = 66;
            this._tCancelButton.Name = "_tCancelButton";
            this._tCancelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeferCloseCollectionItem);
            // 
            // _SaveCollectionButton
            // 
            this._SaveCollectionButton.Caption = "Save";
            this._SaveCollectionButton.Id = 67;
            this._SaveCollectionButton.Name = "_SaveCollectionButton";
            this._SaveCollectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._SaveCollectionButton_Click);
            // 
            // _DeleteButton
            // 
            this._DeleteButton.Id = -1;
            this._DeleteButton.Name = "_DeleteButton";
            // 
            // popupContainerEdit02
            // 
            this.popupContainerEdit02.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.popupContainerEdit02.AutoHeight = false;
            this.popupContainerEdit02.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit02.Name = "popupContainerEdit02";
            this.popupContainerEdit02.PopupSizeable = false;
            this.popupContainerEdit02.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.popupContainerEdit02.ShowPopupShadow = false;
            this.popupContainerEdit02.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // documentsTab
            // 
            this.documentsTab.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.documentsTab.Appearance.Options.UseBackColor = true;
            this.documentsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentsTab.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.documentsTab.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.documentsTab.Location = new System.Drawing.Point(0, 128);
            this.documentsTab.Margin = new System.Windows.Forms.Padding(0);
            this.documentsTab.MinimumSize = new System.Drawing.Size(200, 0);
            this.documentsTab.Name = "documentsTab";
            this.documentsTab.SelectedTabPage = this.XtraTabPage1;
            this.documentsTab.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.documentsTab.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.documentsTab.Size = new System.Drawing.Size(836, 387);
            this.documentsTab.TabIndex = 1;
            this.documentsTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.XtraTabPage1});
            this.documentsTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.PageTabChanged);
            this.documentsTab.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.PageTabChanging);
            this.documentsTab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DocumentsTabMouseDown);
            this.documentsTab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DocumentsTabMouseMove);
            // 
            // XtraTabPage1
            // 
            this.XtraTabPage1.Image = ((System.Drawing.Image)(resources.GetObject("XtraTabPage1.Image")));
            this.XtraTabPage1.Name = "XtraTabPage1";
            this.XtraTabPage1.Size = new System.Drawing.Size(800, 381);
            // 
            // _persistentWindow
            // 
            this._persistentWindow.SizeOnlyMode = false;
            this._persistentWindow.Window = this;
            this._persistentWindow.WindowId = "ALcollection";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
            this.xtraTabControl1.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next | DevExpress.XtraTab.TabButtons.Default)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(587, 24);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.CollectionTabChanged);
            this.xtraTabControl1.CloseButtonClick += new System.EventHandler(this.CloseCurrentCollection);
            this.xtraTabControl1.DoubleClick += new System.EventHandler(this.CreateCollectionFromHeader);
            this.xtraTabControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xtraTabControl1_MouseMove);
            // 
            // popupMenu5
            // 
            this.popupMenu5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._tCancelButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._OpenCollectionButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._SaveCollectionButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._NewCollectionButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._CollectionPropertiesButton, true)});
            this.popupMenu5.Manager = this.bs;
            this.popupMenu5.MenuCaption = "Local Collection List";
            this.popupMenu5.Name = "popupMenu5";
            this.popupMenu5.ShowCaption = true;
            // 
            // bs
            // 
            this.bs.AllowCustomization = false;
            this.bs.AllowMoveBarOnToolbar = false;
            this.bs.AllowQuickCustomization = false;
            this.bs.AllowShowToolbarsPopup = false;
            this.bs.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.m_FileBar,
            this.m_NavigationBar});
            this.bs.CloseButtonAffectAllTabs = false;
            this.bs.Controller = this.barAndDockingController1;
            this.bs.DockControls.Add(this.barDockControl4);
            this.bs.DockControls.Add(this.barDockControl1);
            this.bs.DockControls.Add(this.barDockControl3);
            this.bs.DockControls.Add(this.barDockControl2);
            this.bs.DockManager = this._dm;
            this.bs.Form = this;
            this.bs.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem12,
            this._InfoButton,
            this.barButtonItem14,
            this._tCancelButton,
            this._OpenCollectionButton,
            this._SaveCollectionButton,
            this._NewCollectionButton,
            this._CollectionPropertiesButton,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this._SettingsButton,
            this.barSubItem1,
            this.m_ShowImageCheckEdit,
            this._Paste,
            this._tCut,
            this._Sort,
            this._Delete,
            this._Export,
            this._Import,
            this.m_BackColorEdit,
            this._Refresh,
            this._New,
            this._Copy,
            this._MoveFirst,
            this._MoveLast,
            this._PageUp,
            this._PageDown,
            this._Find,
            this._FindNext,
            this._MoveUp,
            this._MoveDown,
            this._ChangeDescription,
            this.barSubItem2,
            this._ToolsButton,
            this.barButtonItem18,
            this.barButtonItem105,
            this.barButtonItem106,
            this.barButtonItem107,
            this.barButtonItem108,
            this.barButtonItem109,
            this.barButtonItem110,
            this.barWindowMenuItem,
            this.barButtonItem1110});
            this.bs.MaxItemId = 80;
            this.bs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_ShowImageCheck});
            this.bs.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.linkview_browser_menu);
            // 
            // m_FileBar
            // 
            this.m_FileBar.BarName = "File";
            this.m_FileBar.DockCol = 0;
            this.m_FileBar.DockRow = 0;
            this.m_FileBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.m_FileBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._Paste),
            new DevExpress.XtraBars.LinkPersistInfo(this._tCut),
            new DevExpress.XtraBars.LinkPersistInfo(this._Sort),
            new DevExpress.XtraBars.LinkPersistInfo(this._Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_ShowImageCheckEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_BackColorEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this._Refresh),
            new DevExpress.XtraBars.LinkPersistInfo(this._Export),
            new DevExpress.XtraBars.LinkPersistInfo(this._Import),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._ToolsButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this._SettingsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
            this.m_FileBar.OptionsBar.AllowQuickCustomization = false;
            this.m_FileBar.OptionsBar.DisableClose = true;
            this.m_FileBar.OptionsBar.DisableCustomization = true;
            this.m_FileBar.OptionsBar.DrawDragBorder = false;
            this.m_FileBar.OptionsBar.UseWholeRow = true;
            this.m_FileBar.Text = "File";
            // 
            // _Paste
            // 
            this._Paste.Caption = "Paste";
            this._Paste.Glyph = ((System.Drawing.Image)(resources.GetObject("_Paste.Glyph")));
            this._Paste.Hint = "Paste";
            this._Paste.Id = 38;
            this._Paste.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_Paste.LargeGlyph")));
            this._Paste.Name = "_Paste";
            this._Paste.Tag = "paste";
            this._Paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // _tCut
            // 
            this._tCut.Caption = "Cut";
            this._tCut.Glyph = ((System.Drawing.Image)(resources.GetObject("_tCut.Glyph")));
            this._tCut.Hint = "Cut";
            this._tCut.Id = 39;
            this._tCut.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_tCut.LargeGlyph")));
            this._tCut.Name = "_tCut";
            this._tCut.Tag = "cut";
            this._tCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._tCut_Click);
            // 
            // _Sort
            // 
            this._Sort.Caption = "Sort";
            this._Sort.Glyph = ((System.Drawing.Image)(resources.GetObject("_Sort.Glyph")));
            this._Sort.Hint = "Sort";
            this._Sort.Id = 40;
            this._Sort.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_Sort.LargeGlyph")));
            this._Sort.Name = "_Sort";
            this._Sort.Tag = "sort";
            this._Sort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._Sort_Click);
            // 
            // _Delete
            // 
            this._Delete.Caption = "Delete";
            this._Delete.Glyph = ((System.Drawing.Image)(resources.GetObject("_Delete.Glyph")));
            this._Delete.Hint = "Delete";
            this._Delete.Id = 41;
            this._Delete.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_Delete.LargeGlyph")));
            this._Delete.Name = "_Delete";
            this._Delete.Tag = "delete";
            this._Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteGroup_ItemClick);
            // 
            // m_ShowImageCheckEdit
            // 
            this.m_ShowImageCheckEdit.Caption = "Image";
            this.m_ShowImageCheckEdit.Edit = this.m_ShowImageCheck;
            this.m_ShowImageCheckEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("m_ShowImageCheckEdit.Glyph")));
            this.m_ShowImageCheckEdit.Hint = "Image";
            this.m_ShowImageCheckEdit.Id = 37;
            this.m_ShowImageCheckEdit.Name = "m_ShowImageCheckEdit";
            this.m_ShowImageCheckEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.m_ShowImageCheckEdit.EditValueChanged += new System.EventHandler(this.m_ShowImageCheckEdit_EditValueChanged);
            // 
            // m_ShowImageCheck
            // 
            this.m_ShowImageCheck.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_ShowImageCheck.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_ShowImageCheck.Name = "m_ShowImageCheck";
            this.m_ShowImageCheck.ShowColorDialog = false;
            this.m_ShowImageCheck.ShowWebColors = false;
            // 
            // m_BackColorEdit
            // 
            this.m_BackColorEdit.Caption = "Background";
            this.m_BackColorEdit.Edit = this.m_ShowImageCheck;
            this.m_BackColorEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("m_BackColorEdit.Glyph")));
            this.m_BackColorEdit.Hint = "Background";
            this.m_BackColorEdit.Id = 46;
            this.m_BackColorEdit.Name = "m_BackColorEdit";
            this.m_BackColorEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.m_BackColorEdit.EditValueChanged += new System.EventHandler(this.m_BackColorEdit_EditValueChanged);
            // 
            // _Refresh
            // 
            this._Refresh.Caption = "Refresh";
            this._Refresh.Glyph = ((System.Drawing.Image)(resources.GetObject("_Refresh.Glyph")));
            this._Refresh.Hint = "Refresh";
            this._Refresh.Id = 50;
            this._Refresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_Refresh.LargeGlyph")));
            this._Refresh.Name = "_Refresh";
            this._Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeferRefreshPageTab);
            // 
            // _Export
            // 
            this._Export.Caption = "Export";
            this._Export.Glyph = ((System.Drawing.Image)(resources.GetObject("_Export.Glyph")));
            this._Export.Hint = "Export";
            this._Export.Id = 42;
            this._Export.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_Export.LargeGlyph")));
            this._Export.Name = "_Export";
            this._Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._Export_Click);
            // 
            // _Import
            // 
            this._Import.Caption = "Import";
            this._Import.Glyph = ((System.Drawing.Image)(resources.GetObject("_Import.Glyph")));
            this._Import.Hint = "Import";
            this._Import.Id = 43;
            this._Import.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_Import.LargeGlyph")));
            this._Import.Name = "_Import";
            this._Import.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._Import_Click);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.AllowRightClickInMenu = false;
            this.barButtonItem12.Caption = "Google";
            this.barButtonItem12.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barButtonItem12.Id = 7;
            this.barButtonItem12.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem12.LargeGlyph")));
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ShowCaptionOnBar = false;
            this.barButtonItem12.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Local Collection";
            this.barSubItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem1.Glyph")));
            this.barSubItem1.Hint = "Local Collection";
            this.barSubItem1.Id = 22;
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // _ToolsButton
            // 
            this._ToolsButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this._ToolsButton.Caption = "Tools";
            this._ToolsButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this._ToolsButton.Hint = "Tools";
            this._ToolsButton.Id = 68;
            this._ToolsButton.LargeGlyph = dialog_resources.Tools;
            this._ToolsButton.Name = "_ToolsButton";
            this._ToolsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._ToolsButton_Click);
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem14.AllowRightClickInMenu = false;
            this.barButtonItem14.Caption = "Search";
            this.barButtonItem14.Id = 13;
            this.barButtonItem14.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.barButtonItem14.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem14.LargeGlyph")));
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem14.ShowCaptionOnBar = false;
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Help_ItemClick);
            // 
            // _SettingsButton
            // 
            this._SettingsButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this._SettingsButton.Caption = "Settings";
            this._SettingsButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this._SettingsButton.Id = 20;
            this._SettingsButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_SettingsButton.LargeGlyph")));
            this._SettingsButton.Name = "_SettingsButton";
            this._SettingsButton.ShowCaptionOnBar = false;
            this._SettingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Settings_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barSubItem2.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem2.Glyph")));
            this.barSubItem2.Id = 63;
            this.barSubItem2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSubItem2.LargeGlyph")));
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._InfoButton)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // _InfoButton
            // 
            this._InfoButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this._InfoButton.AllowRightClickInMenu = false;
            this._InfoButton.Caption = "Info";
            this._InfoButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this._InfoButton.Glyph = ((System.Drawing.Image)(resources.GetObject("_InfoButton.Glyph")));
            this._InfoButton.Id = 12;
            this._InfoButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_InfoButton.LargeGlyph")));
            this._InfoButton.Name = "_InfoButton";
            this._InfoButton.ShowCaptionOnBar = false;
            this._InfoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._InfoButton_Click);
            // 
            // m_NavigationBar
            // 
            this.m_NavigationBar.BarName = "Navigation";
            this.m_NavigationBar.DockCol = 0;
            this.m_NavigationBar.DockRow = 1;
            this.m_NavigationBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.m_NavigationBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._New),
            new DevExpress.XtraBars.LinkPersistInfo(this._Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this._MoveFirst),
            new DevExpress.XtraBars.LinkPersistInfo(this._MoveLast),
            new DevExpress.XtraBars.LinkPersistInfo(this._PageUp),
            new DevExpress.XtraBars.LinkPersistInfo(this._PageDown),
            new DevExpress.XtraBars.LinkPersistInfo(this._Find),
            new DevExpress.XtraBars.LinkPersistInfo(this._FindNext),
            new DevExpress.XtraBars.LinkPersistInfo(this._MoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this._MoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this._ChangeDescription)});
            this.m_NavigationBar.OptionsBar.AllowQuickCustomization = false;
            this.m_NavigationBar.OptionsBar.DisableClose = true;
            this.m_NavigationBar.OptionsBar.DisableCustomization = true;
            this.m_NavigationBar.OptionsBar.DrawDragBorder = false;
            this.m_NavigationBar.OptionsBar.MultiLine = true;
            this.m_NavigationBar.OptionsBar.UseWholeRow = true;
            this.m_NavigationBar.Text = "Navigation";
            this.m_NavigationBar.Visible = false;
            // 
            // _New
            // 
            this._New.Caption = "New";
            this._New.Id = 52;
            this._New.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control);
            this._New.Name = "_New";
            this._New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrevPage_ItemClick);
            // 
            // _Copy
            // 
            this._Copy.Caption = "Copy";
            this._Copy.Id = 53;
            this._Copy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control);
            this._Copy.Name = "_Copy";
            this._Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NextPage_ItemClick);
            // 
            // _MoveFirst
            // 
            this._MoveFirst.Caption = "Move to top";
            this._MoveFirst.Id = 54;
            this._MoveFirst.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this._MoveFirst.Name = "_MoveFirst";
            this._MoveFirst.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoFirstCollectionView_ItemClick);
            // 
            // _MoveLast
            // 
            this._MoveLast.Caption = "Move to bottom";
            this._MoveLast.Id = 55;
            this._MoveLast.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this._MoveLast.Name = "_MoveLast";
            this._MoveLast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoLastCollectionView_ItemClick);
            // 
            // _PageUp
            // 
            this._PageUp.Caption = "Page up";
            this._PageUp.Id = 56;
            this._PageUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Prior);
            this._PageUp.Name = "_PageUp";
            this._PageUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoPagePrevBlock_ItemClick);
            // 
            // _PageDown
            // 
            this._PageDown.Caption = "Page down";
            this._PageDown.Id = 57;
            this._PageDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Next);
            this._PageDown.Name = "_PageDown";
            this._PageDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoPageNextBlock_ItemClick);
            // 
            // _Find
            // 
            this._Find.Caption = "Find";
            this._Find.Id = 58;
            this._Find.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control);
            this._Find.Name = "_Find";
            this._Find.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindBlockText_ItemClick);
            // 
            // _FindNext
            // 
            this._FindNext.Caption = "Find next";
            this._FindNext.Id = 59;
            this._FindNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control);
            this._FindNext.Name = "_FindNext";
            this._FindNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._FindNext_Click);
            // 
            // _MoveUp
            // 
            this._MoveUp.Caption = "Move up";
            this._MoveUp.Id = 60;
            this._MoveUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this._MoveUp.Name = "_MoveUp";
            this._MoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindFirstBlock_ItemClick);
            // 
            // _MoveDown
            // 
            this._MoveDown.Caption = "Move down";
            this._MoveDown.Id = 61;
            this._MoveDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this._MoveDown.Name = "_MoveDown";
            this._MoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindLastBlock_ItemClick);
            // 
            // _ChangeDescription
            // 
            this._ChangeDescription.Caption = "Change description";
            this._ChangeDescription.Id = 62;
            this._ChangeDescription.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
            this._ChangeDescription.Name = "_ChangeDescription";
            this._ChangeDescription.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GroupProperties_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.LookAndFeel.SkinName = "Money Twins";
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl4.Location = new System.Drawing.Point(0, 0);
            this.barDockControl4.Size = new System.Drawing.Size(836, 73);
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl1.Location = new System.Drawing.Point(0, 521);
            this.barDockControl1.Size = new System.Drawing.Size(836, 0);
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 73);
            this.barDockControl3.Size = new System.Drawing.Size(0, 448);
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl2.Location = new System.Drawing.Point(836, 73);
            this.barDockControl2.Size = new System.Drawing.Size(0, 448);
            // 
            // _dm
            // 
            this._dm.Controller = this.barAndDockingController1;
            this._dm.DockingOptions.HideImmediatelyOnAutoHide = true;
            this._dm.Form = this;
            this._dm.LayoutVersion = "9.1.5.0";
            this._dm.MenuManager = this.bs;
            this._dm.SerializationOptions.RestoreDockPanelsText = false;
            this._dm.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar"});
            this._dm.UnregisterDockPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.RestoreWindowPosition);
            this._dm.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockPanel_ClosingDockPanel);
            this._dm.EndDocking += new DevExpress.XtraBars.Docking.EndDockingEventHandler(this.dockPanel_EndDocking);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Add link to collection";
            this.barButtonItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.Glyph")));
            this.barButtonItem1.Id = 15;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._AddLinkToCollectionClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Add folder to collection";
            this.barButtonItem2.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.Glyph")));
            this.barButtonItem2.Id = 16;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddGroup_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Delete link from collection";
            this.barButtonItem3.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.Glyph")));
            this.barButtonItem3.Id = 17;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._DeleteLinkClick);
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "Back";
            this.barButtonItem18.Glyph = global::WebLinkCollection.Properties.Resources.Back;
            this.barButtonItem18.Id = 69;
            this.barButtonItem18.Name = "barButtonItem18";
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem18_ItemClick);
            // 
            // barButtonItem105
            // 
            this.barButtonItem105.Caption = "Forward";
            this.barButtonItem105.Glyph = global::WebLinkCollection.Properties.Resources.Forward;
            this.barButtonItem105.Id = 70;
            this.barButtonItem105.Name = "barButtonItem105";
            this.barButtonItem105.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem105_ItemClick);
            // 
            // barButtonItem106
            // 
            this.barButtonItem106.Caption = "Revert";
            this.barButtonItem106.Glyph = global::WebLinkCollection.Properties.Resources.Revert;
            this.barButtonItem106.Id = 71;
            this.barButtonItem106.Name = "barButtonItem106";
            this.barButtonItem106.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem106_ItemClick);
            // 
            // barButtonItem107
            // 
            this.barButtonItem107.Caption = "Options";
            this.barButtonItem107.Glyph = global::WebLinkCollection.Properties.Resources.Options;
            this.barButtonItem107.Id = 72;
            this.barButtonItem107.Name = "barButtonItem107";
            this.barButtonItem107.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem107_ItemClick);
            // 
            // barButtonItem108
            // 
            this.barButtonItem108.Caption = "Exit";
            this.barButtonItem108.Id = 73;
            this.barButtonItem108.Name = "barButtonItem108";
            this.barButtonItem108.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem108_ItemClick);
            // 
            // barButtonItem109
            // 
            this.barButtonItem109.Caption = "About";
            this.barButtonItem109.Id = 74;
            this.barButtonItem109.Name = "barButtonItem109";
            this.barButtonItem109.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem109_ItemClick);
            // 
            // barButtonItem110
            // 
            this.barButtonItem110.Caption = "Setup";
            this.barButtonItem110.Id = 75;
            this.barButtonItem110.Name = "barButtonItem110";
            this.barButtonItem110.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem110_ItemClick);
            // 
            // barWindowMenuItem
            // 
            this.barWindowMenuItem.Caption = "Help";
            this.barWindowMenuItem.Id = 78;
            this.barWindowMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem108),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1110),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem109)});
            this.barWindowMenuItem.Name = "barWindowMenuItem";
            // 
            // barButtonItem1110
            // 
            this.barButtonItem1110.Caption = "Cancel";
            this.barButtonItem1110.Id = 79;
            this.barButtonItem1110.Name = "barButtonItem1110";
            this.barButtonItem1110.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1110_ItemClick);
            // 
            // barAndDockingController2
            // 
            this.barAndDockingController2.LookAndFeel.SkinName = "Change Sky";
            this.barAndDockingController2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController2.PropertiesBar.AllowLinkLighting = false;
            // 
            // popupMenu3
            // 
            this.popupMenu3.Manager = this.bs;
            this.popupMenu3.Name = "popupMenu3";
            // 
            // m_ControlPanel
            // 
            this.m_ControlPanel.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_ControlPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.m_ControlPanel.Appearance.Options.UseBackColor = true;
            this.m_ControlPanel.AutoSize = true;
            this.m_ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ControlPanel.ClientRightBound = 0;
            this.m_ControlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ControlPanel.Location = new System.Drawing.Point(0, (521 - 6));
            this.m_ControlPanel.MinimumSize = new System.Drawing.Size(200, 0);
            this.m_ControlPanel.Name = "m_ControlPanel";
            this.m_ControlPanel.Padding = new System.Windows.Forms.Padding(0, 2, 6, 4);
            this.m_ControlPanel.Size = new System.Drawing.Size(836, 6);
            this.m_ControlPanel.TabIndex = 2;
            this.m_ControlPanel.Visible = false;
            this.m_ControlPanel.SubstValueChanged += new System.Action(this.ApplySubstValues);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 104);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(836, 24);
            this.panelControl1.TabIndex = 8;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.popupMenu1.Manager = this.bs;
            this.popupMenu1.MenuCaption = "Collection contents";
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.ShowCaption = true;
            // 
            // m_FindToolbar
            // 
            this.m_FindToolbar.AutoSize = true;
            this.m_FindToolbar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_FindToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_FindToolbar.Location = new System.Drawing.Point(0, 73);
            this.m_FindToolbar.Name = "m_FindToolbar";
            this.m_FindToolbar.Size = new System.Drawing.Size(836, 31);
            this.m_FindToolbar.TabIndex = 3;
            this.m_FindToolbar.Visible = false;
            this.m_FindToolbar.VisibleChanged += new System.EventHandler(this.RestoreLinkViewFocus);
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem110),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem105),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem106),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem107),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWindowMenuItem, true)});
            this.popupMenu2.Manager = this.bs;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // popupMenu4
            // 
            this.popupMenu4.Manager = this.bs;
            this.popupMenu4.Name = "popupMenu4";
            // 
            // CollectionView
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 521);
            this.Controls.Add(this.documentsTab);
            this.Controls.Add(this.m_ControlPanel);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_FindToolbar);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControl4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WebLinkCollectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsTab)).EndInit();
            this.documentsTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ShowImageCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
