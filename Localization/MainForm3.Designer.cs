namespace Localization {
    using EncodedStrings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

    sealed partial class MainForm3 : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher {
        private void BuildControls() {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.showToolbarItem = new DevExpress.XtraBars.BarButtonItem();
            this.linkContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.showStatusItem = new DevExpress.XtraBars.BarButtonItem();
            this.cutItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteSubItem = new DevExpress.XtraBars.BarSubItem();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.copyItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.addLinkItem = new DevExpress.XtraBars.BarButtonItem();
            this.removeLinkItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveUpItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveDownItem = new DevExpress.XtraBars.BarButtonItem();
            this.openLinkItem = new DevExpress.XtraBars.BarButtonItem();
            this.barController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.openItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpItem = new DevExpress.XtraBars.BarButtonItem();
            this.aboutItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.copyLinkButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveAsItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.optionsItem = new DevExpress.XtraBars.BarButtonItem();
            this.importItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyLinkItem = new DevExpress.XtraBars.BarButtonItem();
            this.renameItem = new DevExpress.XtraBars.BarButtonItem();
            this.duplicateItem = new DevExpress.XtraBars.BarButtonItem();
            this.sortItem = new DevExpress.XtraBars.BarButtonItem();
            this.filterItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportItem = new DevExpress.XtraBars.BarButtonItem();
            this.resetItem = new DevExpress.XtraBars.BarButtonItem();
            this.recentSubItem = new DevExpress.XtraBars.BarSubItem();
            this.recentItem = new DevExpress.XtraBars.BarButtonItem();
            this.testItem = new DevExpress.XtraBars.BarButtonItem();
            this.fragmentListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.fileMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.linkListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.editMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.editorRight = new LinkRichTextBox();
            this.helpMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.editorLeft = new LinkRichTextBox();
            this.viewMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.inputBox = new LinkRichTextBox();
            this.toolsMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mainTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.listPanel = new DevExpress.XtraEditors.PanelControl();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.leftPanel = new DevExpress.XtraEditors.PanelControl();
            this.bottomLabel = new DevExpress.XtraEditors.LabelControl();
            this.rightPanel = new DevExpress.XtraEditors.PanelControl();
            this.linksTab = new DevExpress.XtraTab.XtraTabPage();
            this.editPanel = new DevExpress.XtraEditors.PanelControl();
            this.busyLabel = new DevExpress.XtraEditors.LabelControl();
            this.footerPanel = new DevExpress.XtraEditors.PanelControl();
            this.countLabel = new DevExpress.XtraEditors.LabelControl();
            this.persistentWindow = new CALVETO.PersistentWindow();
            this.closeItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fragmentListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.mainTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listPanel)).BeginInit();
            this.listPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftPanel)).BeginInit();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).BeginInit();
            this.rightPanel.SuspendLayout();
            this.linksTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPanel)).BeginInit();
            this.editPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).BeginInit();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar,
            this.statusBar});
            this.barManager.Controller = this.barController;
            this.barManager.DockControls.Add(this.topDock);
            this.barManager.DockControls.Add(this.bottomDock);
            this.barManager.DockControls.Add(this.leftDock);
            this.barManager.DockControls.Add(this.rightDock);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.pasteSubItem,
            this.pasteItem,
            this.copyItem,
            this.cutItem,
            this.deleteItem,
            this.openItem,
            this.helpItem,
            this.aboutItem,
            this.pasteItem2,
            this.copyLinkButton,
            this.addLinkItem,
            this.copyItem2,
            this.removeLinkItem,
            this.moveUpItem,
            this.moveDownItem,
            this.saveItem,
            this.saveAsItem,
            this.printItem,
            this.optionsItem,
            this.importItem,
            this.showToolbarItem,
            this.openLinkItem,
            this.copyLinkItem,
            this.showStatusItem,
            this.renameItem,
            this.duplicateItem,
            this.sortItem,
            this.filterItem,
            this.exportItem,
            this.resetItem,
            this.recentSubItem,
            this.recentItem,
            this.testItem,
            this.closeItem});
            this.barManager.MaxItemId = 44;
            this.barManager.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.OnPopupMenuShowing);
            // 
            // mainBar
            // 
            this.mainBar.BarName = EncodedStrings.DecodeString4(1169477401);
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.showToolbarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showStatusItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteSubItem)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DisableCustomization = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = EncodedStrings.GetCachedString(329907100);
            // 
            // showToolbarItem
            // 
            this.showToolbarItem.ActAsDropDown = true;
            this.showToolbarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.showToolbarItem.Caption = EncodedStrings.GetCachedString(329907101);
            this.showToolbarItem.DropDownControl = this.linkContextMenu;
            this.showToolbarItem.Glyph = LocalizedText.GetToolbarGlyph();
            this.showToolbarItem.Hint = EncodedStrings.DecryptString2(1569801972);
            this.showToolbarItem.Id = 26;
            this.showToolbarItem.Name = EncodedStrings.DecryptString(1613836547);
            // 
            // linkContextMenu
            // 
            this.linkContextMenu.Manager = this.barManager;
            this.linkContextMenu.Name = EncodedStrings.DecodeString4(1169477406);
            this.linkContextMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.LinkCommandHelper);
            // 
            // showStatusItem
            // 
            this.showStatusItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.showStatusItem.Caption = EncodedStrings.GetDecodedString(257380247);
            this.showStatusItem.Glyph = LocalizedText.GetStatusGlyph();
            this.showStatusItem.Hint = EncodedStrings.GetCachedString2(1875512548);
            this.showStatusItem.Id = 33;
            this.showStatusItem.Name = EncodedStrings.DecodeString2(2134921299);
            this.showStatusItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleEditingClick);
            // 
            // cutItem
            // 
            this.cutItem.Caption = EncodedStrings.GetDecodedString(257380240);
            this.cutItem.Glyph = LocalizedText.GetCutGlyph();
            this.cutItem.Hint = EncodedStrings.GetCachedString2(1875512549);
            this.cutItem.Id = 5;
            this.cutItem.Name = EncodedStrings.GetDecodedString(257380241);
            this.cutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOptionsClick);
            // 
            // copyItem
            // 
            this.copyItem.Caption = EncodedStrings.DecodeString4(1169477407);
            this.copyItem.Glyph = LocalizedText.GetCopyGlyph();
            this.copyItem.Hint = EncodedStrings.DecodeString2(2134921300);
            this.copyItem.Id = 4;
            this.copyItem.Name = EncodedStrings.DecodeString4(1169477404);
            this.copyItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshClick);
            // 
            // deleteItem
            // 
            this.deleteItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.deleteItem.Caption = EncodedStrings.GetDecodedString(257379968);
            this.deleteItem.Glyph = LocalizedText.GetDeleteGlyph();
            this.deleteItem.Id = 7;
            this.deleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.deleteItem.Name = EncodedStrings.GetCachedString2(1875512781);
            this.deleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpClick);
            // 
            // pasteItem
            // 
            this.pasteItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.pasteItem.Caption = EncodedStrings.DecodeString(320167099);
            this.pasteItem.Glyph = LocalizedText.GetPasteGlyph();
            this.pasteItem.Id = 2;
            this.pasteItem.Name = EncodedStrings.DecryptString2(1569801973);
            this.pasteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSettingsClick);
            // 
            // pasteSubItem
            // 
            this.pasteSubItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.pasteSubItem.Caption = EncodedStrings.GetCachedString(329907102);
            this.pasteSubItem.Glyph = LocalizedText.GetPasteMenuGlyph();
            this.pasteSubItem.Id = 1;
            this.pasteSubItem.Name = EncodedStrings.GetCachedString2(1875512550);
            this.pasteSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.pasteSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // statusBar
            // 
            this.statusBar.BarName = EncodedStrings.GetCachedString2(1875512551);
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 1;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.addLinkItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeLinkItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveUpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveDownItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.openLinkItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DisableClose = true;
            this.statusBar.OptionsBar.DisableCustomization = true;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.Text = EncodedStrings.GetDecodedString(257380242);
            this.statusBar.Visible = false;
            // 
            // copyItem2
            // 
            this.copyItem2.Caption = EncodedStrings.GetCachedString(329907103);
            this.copyItem2.Id = 16;
            this.copyItem2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.copyItem2.Name = EncodedStrings.GetCachedString(329907072);
            this.copyItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditCommandClick);
            // 
            // addLinkItem
            // 
            this.addLinkItem.Caption = EncodedStrings.DecryptString2(1569801974);
            this.addLinkItem.Id = 15;
            this.addLinkItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.addLinkItem.Name = EncodedStrings.DecryptString2(1569801975);
            this.addLinkItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFocusedCommandClick);
            // 
            // removeLinkItem
            // 
            this.removeLinkItem.Caption = EncodedStrings.DecryptString(1613836546);
            this.removeLinkItem.Id = 17;
            this.removeLinkItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.removeLinkItem.Name = EncodedStrings.DecryptString(1613836549);
            this.removeLinkItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PasteFromActiveControl);
            // 
            // moveUpItem
            // 
            this.moveUpItem.Caption = EncodedStrings.DecodeLiteral(703277417);
            this.moveUpItem.Id = 18;
            this.moveUpItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageUp));
            this.moveUpItem.Name = EncodedStrings.DecodeLiteral(703277418);
            this.moveUpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectFirstTab);
            // 
            // moveDownItem
            // 
            this.moveDownItem.Caption = EncodedStrings.DecodeString3(1512833200);
            this.moveDownItem.Id = 19;
            this.moveDownItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageDown));
            this.moveDownItem.Name = EncodedStrings.DecodeString3(1512833203);
            this.moveDownItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectSecondTab);
            // 
            // openLinkItem
            // 
            this.openLinkItem.Caption = EncodedStrings.DecodeString(320167098);
            this.openLinkItem.Id = 28;
            this.openLinkItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert));
            this.openLinkItem.Name = EncodedStrings.DecodeString(320167093);
            this.openLinkItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RouteItemClick);
            // 
            // barController
            // 
            this.barController.LookAndFeel.SkinName = EncodedStrings.DecryptString2(1569802231);
            this.barController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barController.PropertiesBar.AllowLinkLighting = false;
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDock.Location = new System.Drawing.Point(0, 0);
            this.topDock.Size = new System.Drawing.Size(402, 60);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 507);
            this.bottomDock.Size = new System.Drawing.Size(402, 0);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftDock.Location = new System.Drawing.Point(0, 60);
            this.leftDock.Size = new System.Drawing.Size(0, 447);
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDock.Location = new System.Drawing.Point(402, 60);
            this.rightDock.Size = new System.Drawing.Size(0, 447);
            // 
            // openItem
            // 
            this.openItem.Caption = EncodedStrings.DecodeString3(1512833451);
            this.openItem.Glyph = LocalizedText.GetOpenGlyph();
            this.openItem.Id = 10;
            this.openItem.Name = EncodedStrings.DecodeString4(1169477405);
            this.openItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddRecordClick);
            // 
            // helpItem
            // 
            this.helpItem.Caption = EncodedStrings.GetCachedString(329907073);
            this.helpItem.Glyph = LocalizedText.GetOpenGlyph();
            this.helpItem.Id = 11;
            this.helpItem.Name = EncodedStrings.DecodeString(320167092);
            this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLeftEditClick);
            // 
            // aboutItem
            // 
            this.aboutItem.Caption = EncodedStrings.GetCachedString2(1875512544);
            this.aboutItem.Glyph = LocalizedText.GetInfoGlyph();
            this.aboutItem.Id = 12;
            this.aboutItem.Name = EncodedStrings.DecryptString2(1569801968);
            this.aboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLeftDeleteClick);
            // 
            // pasteItem2
            // 
            this.pasteItem2.Caption = EncodedStrings.DecryptString(1613836548);
            this.pasteItem2.Glyph = LocalizedText.GetAddGlyph();
            this.pasteItem2.Id = 13;
            this.pasteItem2.Name = EncodedStrings.DecodeString2(2134921301);
            this.pasteItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLeftItemClick);
            // 
            // copyLinkButton
            // 
            this.copyLinkButton.Caption = EncodedStrings.GetDecodedString(257380243);
            this.copyLinkButton.Glyph = LocalizedText.GetInfoGlyph();
            this.copyLinkButton.Id = 14;
            this.copyLinkButton.Name = EncodedStrings.DecodeLiteral(703277419);
            this.copyLinkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddLinkClick);
            // 
            // saveItem
            // 
            this.saveItem.Caption = EncodedStrings.DecodeString3(1512833206);
            this.saveItem.Glyph = WebLinkCollection.dialog_resources.edit_mode_16x;
            this.saveItem.Id = 21;
            this.saveItem.Name = EncodedStrings.DecodeString4(1169477410);
            this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleDetectUrls);
            // 
            // saveAsItem
            // 
            this.saveAsItem.Caption = EncodedStrings.GetCachedString(329907073);
            this.saveAsItem.Glyph = LocalizedText.GetOpenGlyph();
            this.saveAsItem.Id = 22;
            this.saveAsItem.Name = EncodedStrings.DecodeString(320167095);
            this.saveAsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenLinkClick);
            // 
            // printItem
            // 
            this.printItem.Caption = EncodedStrings.GetCachedString2(1875512544);
            this.printItem.Glyph = LocalizedText.GetInfoGlyph();
            this.printItem.Id = 23;
            this.printItem.Name = EncodedStrings.DecryptString2(1569801969);
            this.printItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyLinkClick);
            // 
            // optionsItem
            // 
            this.optionsItem.Caption = EncodedStrings.DecryptString(1613836551);
            this.optionsItem.Glyph = LocalizedText.GetOpenGlyph();
            this.optionsItem.Id = 24;
            this.optionsItem.Name = EncodedStrings.DecodeString2(2134921302);
            this.optionsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTabEditClick);
            // 
            // importItem
            // 
            this.importItem.Caption = EncodedStrings.GetDecodedString(257380268);
            this.importItem.Glyph = LocalizedText.GetAddGlyph();
            this.importItem.Id = 25;
            this.importItem.Name = EncodedStrings.DecodeLiteral(703277428);
            this.importItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditLinkClick);
            // 
            // copyLinkItem
            // 
            this.copyLinkItem.Caption = EncodedStrings.DecodeString3(1512833202);
            this.copyLinkItem.Glyph = LocalizedText.GetLinkGlyph();
            this.copyLinkItem.Id = 32;
            this.copyLinkItem.Name = EncodedStrings.DecodeString4(1169477411);
            this.copyLinkItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddLinkUntitledClick);
            // 
            // renameItem
            // 
            this.renameItem.Caption = EncodedStrings.GetCachedString(329907074);
            this.renameItem.Glyph = WebLinkCollection.dialog_resources.edit_mode_16x;
            this.renameItem.Id = 34;
            this.renameItem.Name = EncodedStrings.DecodeString(320167094);
            this.renameItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleUrlDetection);
            // 
            // duplicateItem
            // 
            this.duplicateItem.Caption = EncodedStrings.GetCachedString2(1875512545);
            this.duplicateItem.Id = 35;
            this.duplicateItem.Name = EncodedStrings.DecodeString2(2134921303);
            this.duplicateItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPopupOpenClick);
            // 
            // sortItem
            // 
            this.sortItem.Caption = EncodedStrings.GetDecodedString(257380269);
            this.sortItem.Id = 36;
            this.sortItem.Name = EncodedStrings.DecodeString4(1169477408);
            this.sortItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPopupItemClick);
            // 
            // filterItem
            // 
            this.filterItem.Caption = EncodedStrings.GetCachedString(329907075);
            this.filterItem.Id = 37;
            this.filterItem.Name = EncodedStrings.DecryptString2(1569801970);
            this.filterItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditorActionClick);
            // 
            // exportItem
            // 
            this.exportItem.Caption = EncodedStrings.DecryptString(1613836550);
            this.exportItem.Id = 38;
            this.exportItem.Name = EncodedStrings.DecodeLiteral(703277429);
            this.exportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMainActionClick);
            // 
            // resetItem
            // 
            this.resetItem.Caption = EncodedStrings.DecodeString3(1512833206);
            this.resetItem.Glyph = LocalizedText.GetResetGlyph();
            this.resetItem.Id = 39;
            this.resetItem.Name = EncodedStrings.DecodeString4(1169477409);
            this.resetItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleTabDetectUrls);
            // 
            // recentSubItem
            // 
            this.recentSubItem.Caption = EncodedStrings.GetCachedString(329907076);
            this.recentSubItem.Id = 40;
            this.recentSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.closeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.recentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.duplicateItem)});
            this.recentSubItem.Name = EncodedStrings.GetCachedString(329907077);
            // 
            // recentItem
            // 
            this.recentItem.Caption = EncodedStrings.DecodeString3(1512833213);
            this.recentItem.Id = 41;
            this.recentItem.Name = EncodedStrings.DecodeString(320167089);
            this.recentItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPopupRemoveClick);
            // 
            // testItem
            // 
            this.testItem.Caption = EncodedStrings.GetCachedString2(1875512546);
            this.testItem.Glyph = LocalizedText.GetAddGlyph();
            this.testItem.Id = 42;
            this.testItem.Name = EncodedStrings.DecryptString2(1569801971);
            this.testItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeferredCopyClick);
            // 
            // fragmentListBox
            // 
            this.fragmentListBox.Appearance.Options.UseTextOptions = true;
            this.fragmentListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.fragmentListBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fragmentListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fragmentListBox.ItemHeight = 21;
            this.fragmentListBox.Location = new System.Drawing.Point(5, 5);
            this.fragmentListBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fragmentListBox.Name = EncodedStrings.GetCachedString2(1875512547);
            this.barManager.SetPopupContextMenu(this.fragmentListBox, this.fileMenu);
            this.fragmentListBox.Size = new System.Drawing.Size(390, 205);
            this.fragmentListBox.TabIndex = 0;
            this.fragmentListBox.SelectedIndexChanged += new System.EventHandler(this.OnLeftSelectionChanged);
            this.fragmentListBox.DoubleClick += new System.EventHandler(this.OnLeftOpenRecord);
            this.fragmentListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnLeftListMouseDown);
            // 
            // fileMenu
            // 
            this.fileMenu.Manager = this.barManager;
            this.fileMenu.Name = EncodedStrings.DecodeLiteral(703277430);
            // 
            // linkListBox
            // 
            this.linkListBox.Appearance.Options.UseTextOptions = true;
            this.linkListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.linkListBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkListBox.ItemHeight = 21;
            this.linkListBox.Location = new System.Drawing.Point(5, 5);
            this.linkListBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.linkListBox.Margin = new System.Windows.Forms.Padding(0);
            this.linkListBox.Name = EncodedStrings.DecodeString3(1512833212);
            this.barManager.SetPopupContextMenu(this.linkListBox, this.editMenu);
            this.linkListBox.Size = new System.Drawing.Size(390, 95);
            this.linkListBox.TabIndex = 0;
            this.linkListBox.SelectedIndexChanged += new System.EventHandler(this.OnPreviewTick);
            this.linkListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnListMouseDown);
            // 
            // editMenu
            // 
            this.editMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.testItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.openItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyLinkButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyLinkItem)});
            this.editMenu.Manager = this.barManager;
            this.editMenu.Name = EncodedStrings.GetCachedString(329907078);
            // 
            // editorRight
            // 
            this.editorRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editorRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorRight.EnableAutoDragDrop = true;
            this.editorRight.IsSuspended = false;
            this.editorRight.Location = new System.Drawing.Point(0, 2);
            this.editorRight.Margin = new System.Windows.Forms.Padding(0);
            this.editorRight.Name = EncodedStrings.DecryptString2(1569801980);
            this.barManager.SetPopupContextMenu(this.editorRight, this.helpMenu);
            this.editorRight.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.editorRight.ShowSelectionMargin = true;
            this.editorRight.Size = new System.Drawing.Size(395, 314);
            this.editorRight.TabIndex = 0;
            this.editorRight.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnLeftLinkClicked);
            this.editorRight.TextChanged += new System.EventHandler(this.OnRefreshTimer);
            this.editorRight.SelectionChanged += new System.EventHandler(this.OnBusyStart);
            this.editorRight.Validating += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            // 
            // helpMenu
            // 
            this.helpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.sortItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.aboutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.recentSubItem, true)});
            this.helpMenu.Manager = this.barManager;
            this.helpMenu.Name = EncodedStrings.DecodeLiteral(703277431);
            // 
            // editorLeft
            // 
            this.editorLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editorLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorLeft.EnableAutoDragDrop = true;
            this.editorLeft.IsSuspended = false;
            this.editorLeft.Location = new System.Drawing.Point(0, 2);
            this.editorLeft.Name = EncodedStrings.DecryptString2(1569801981);
            this.barManager.SetPopupContextMenu(this.editorLeft, this.viewMenu);
            this.editorLeft.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.editorLeft.ShowSelectionMargin = true;
            this.editorLeft.Size = new System.Drawing.Size(395, 98);
            this.editorLeft.TabIndex = 0;
            this.editorLeft.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnMainLinkClicked);
            // 
            // viewMenu
            // 
            this.viewMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.exportItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.resetItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.optionsItem)});
            this.viewMenu.Manager = this.barManager;
            this.viewMenu.Name = EncodedStrings.GetCachedString(329907079);
            // 
            // inputBox
            // 
            this.inputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputBox.DetectUrls = false;
            this.inputBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox.EnableAutoDragDrop = true;
            this.inputBox.IsSuspended = false;
            this.inputBox.Location = new System.Drawing.Point(0, 2);
            this.inputBox.Name = EncodedStrings.GetCachedString2(1875512556);
            this.barManager.SetPopupContextMenu(this.inputBox, this.toolsMenu);
            this.inputBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.inputBox.ShowSelectionMargin = true;
            this.inputBox.Size = new System.Drawing.Size(395, 98);
            this.inputBox.TabIndex = 0;
            this.inputBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnLinkClicked);
            this.inputBox.Leave += new System.EventHandler(this.OnTabRecordSaved);
            // 
            // toolsMenu
            // 
            this.toolsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.filterItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.renameItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.importItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveAsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printItem)});
            this.toolsMenu.Manager = this.barManager;
            this.toolsMenu.Name = EncodedStrings.DecodeLiteral(703277424);
            // 
            // contextMenu
            // 
            this.contextMenu.Manager = this.barManager;
            this.contextMenu.Name = EncodedStrings.GetCachedString(329907080);
            this.contextMenu.Popup += new System.EventHandler(this.OnFormLoad2);
            this.contextMenu.CloseUp += new System.EventHandler(this.OnMenuCloseUp);
            // 
            // tabControl
            // 
            this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.tabControl.Location = new System.Drawing.Point(0, 60);
            this.tabControl.LookAndFeel.SkinName = EncodedStrings.GetDecodedString(257380270);
            this.tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControl.Name = EncodedStrings.DecodeString(320167088);
            this.tabControl.SelectedTabPage = this.mainTabPage;
            this.tabControl.Size = new System.Drawing.Size(402, 447);
            this.tabControl.TabIndex = 14;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.linksTab,
            this.mainTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
            // 
            // mainTabPage
            // 
            this.mainTabPage.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Window;
            this.mainTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.mainTabPage.Controls.Add(this.listPanel);
            this.mainTabPage.Controls.Add(this.statusLabel);
            this.mainTabPage.Controls.Add(this.leftPanel);
            this.mainTabPage.Controls.Add(this.bottomLabel);
            this.mainTabPage.Controls.Add(this.rightPanel);
            this.mainTabPage.Name = EncodedStrings.DecryptString2(1569801982);
            this.mainTabPage.Size = new System.Drawing.Size(400, 422);
            this.mainTabPage.Text = EncodedStrings.DecodeString4(1169477127);
            // 
            // listPanel
            // 
            this.listPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listPanel.Controls.Add(this.fragmentListBox);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Margin = new System.Windows.Forms.Padding(0);
            this.listPanel.MinimumSize = new System.Drawing.Size(0, 21);
            this.listPanel.Name = EncodedStrings.DecodeLiteral(703277425);
            this.listPanel.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.listPanel.Size = new System.Drawing.Size(400, 210);
            this.listPanel.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.statusLabel.Appearance.Font = new System.Drawing.Font(EncodedStrings.DecodeString2(2134921320), 6.75F);
            this.statusLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.statusLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.statusLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusLabel.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabel.LineColor = System.Drawing.Color.Gainsboro;
            this.statusLabel.LineVisible = true;
            this.statusLabel.Location = new System.Drawing.Point(0, 210);
            this.statusLabel.Name = EncodedStrings.GetCachedString(329907081);
            this.statusLabel.Size = new System.Drawing.Size(400, 6);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.MouseCaptureChanged += new System.EventHandler(this.OnPreviewClosed);
            this.statusLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPreviewEnter);
            this.statusLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPreviewMouseDown);
            this.statusLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPreviewLeave);
            // 
            // leftPanel
            // 
            this.leftPanel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.leftPanel.Appearance.Options.UseBackColor = true;
            this.leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.leftPanel.Controls.Add(this.editorLeft);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.leftPanel.Location = new System.Drawing.Point(0, 216);
            this.leftPanel.Margin = new System.Windows.Forms.Padding(0);
            this.leftPanel.MinimumSize = new System.Drawing.Size(0, 21);
            this.leftPanel.Name = EncodedStrings.DecryptString2(1569801983);
            this.leftPanel.Padding = new System.Windows.Forms.Padding(0, 2, 5, 0);
            this.leftPanel.Size = new System.Drawing.Size(400, 100);
            this.leftPanel.TabIndex = 2;
            // 
            // bottomLabel
            // 
            this.bottomLabel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.bottomLabel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bottomLabel.Appearance.Font = new System.Drawing.Font(EncodedStrings.GetDecodedString(257380271), 6.75F);
            this.bottomLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.bottomLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bottomLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.bottomLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bottomLabel.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.bottomLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomLabel.LineColor = System.Drawing.Color.Gainsboro;
            this.bottomLabel.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.bottomLabel.LineVisible = true;
            this.bottomLabel.Location = new System.Drawing.Point(0, 316);
            this.bottomLabel.Name = EncodedStrings.DecodeString4(1169477414);
            this.bottomLabel.Size = new System.Drawing.Size(400, 6);
            this.bottomLabel.TabIndex = 3;
            this.bottomLabel.MouseCaptureChanged += new System.EventHandler(this.OnTabPreviewChanged);
            this.bottomLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EnableLinkBar);
            this.bottomLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FitPanelHeight);
            this.bottomLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DisableLinkBar);
            // 
            // rightPanel
            // 
            this.rightPanel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.rightPanel.Appearance.Options.UseBackColor = true;
            this.rightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rightPanel.Controls.Add(this.inputBox);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightPanel.Location = new System.Drawing.Point(0, 322);
            this.rightPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightPanel.MinimumSize = new System.Drawing.Size(0, 21);
            this.rightPanel.Name = EncodedStrings.GetCachedString(329907082);
            this.rightPanel.Padding = new System.Windows.Forms.Padding(0, 2, 5, 0);
            this.rightPanel.Size = new System.Drawing.Size(400, 100);
            this.rightPanel.TabIndex = 4;
            // 
            // linksTab
            // 
            this.linksTab.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Window;
            this.linksTab.Appearance.PageClient.Options.UseBackColor = true;
            this.linksTab.Controls.Add(this.editPanel);
            this.linksTab.Controls.Add(this.busyLabel);
            this.linksTab.Controls.Add(this.footerPanel);
            this.linksTab.Name = EncodedStrings.GetCachedString(329907083);
            this.linksTab.Size = new System.Drawing.Size(400, 422);
            this.linksTab.Text = EncodedStrings.GetDecodedString(257379899);
            // 
            // editPanel
            // 
            this.editPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editPanel.Controls.Add(this.editorRight);
            this.editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editPanel.Location = new System.Drawing.Point(0, 106);
            this.editPanel.Margin = new System.Windows.Forms.Padding(0);
            this.editPanel.MinimumSize = new System.Drawing.Size(0, 21);
            this.editPanel.Name = EncodedStrings.DecryptString2(1569801976);
            this.editPanel.Padding = new System.Windows.Forms.Padding(0, 2, 5, 0);
            this.editPanel.Size = new System.Drawing.Size(400, 316);
            this.editPanel.TabIndex = 24;
            // 
            // busyLabel
            // 
            this.busyLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.busyLabel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.busyLabel.Appearance.Font = new System.Drawing.Font(EncodedStrings.DecodeString3(1512833215), 6.75F);
            this.busyLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.busyLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.busyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.busyLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.busyLabel.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.busyLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.busyLabel.LineColor = System.Drawing.Color.Gainsboro;
            this.busyLabel.LineVisible = true;
            this.busyLabel.Location = new System.Drawing.Point(0, 100);
            this.busyLabel.Name = EncodedStrings.GetCachedString(329907084);
            this.busyLabel.Size = new System.Drawing.Size(400, 6);
            this.busyLabel.TabIndex = 1;
            this.busyLabel.MouseCaptureChanged += new System.EventHandler(this.OnBusyChanged);
            this.busyLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMainListEnter);
            this.busyLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMainPanelResize);
            this.busyLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMainListLeave);
            // 
            // footerPanel
            // 
            this.footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.footerPanel.Controls.Add(this.countLabel);
            this.footerPanel.Controls.Add(this.linkListBox);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.footerPanel.Location = new System.Drawing.Point(0, 0);
            this.footerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.footerPanel.MinimumSize = new System.Drawing.Size(0, 21);
            this.footerPanel.Name = EncodedStrings.GetCachedString2(1875512557);
            this.footerPanel.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.footerPanel.Size = new System.Drawing.Size(400, 100);
            this.footerPanel.TabIndex = 0;
            // 
            // countLabel
            // 
            this.countLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.countLabel.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.countLabel.Appearance.BorderColor = System.Drawing.Color.PaleGoldenrod;
            this.countLabel.Appearance.Image = WebLinkCollection.dialog_resources.no_selection;
            this.countLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.countLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.countLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.countLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.countLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.countLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.countLabel.Location = new System.Drawing.Point(125, 24);
            this.countLabel.Name = EncodedStrings.GetDecodedString(257380264);
            this.countLabel.Padding = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.countLabel.Size = new System.Drawing.Size(115, 61);
            this.countLabel.TabIndex = 25;
            this.countLabel.Text = EncodedStrings.DecodeString4(1169477415);
            this.countLabel.Visible = false;
            // 
            // persistentWindow
            // 
            this.persistentWindow.SizeOnlyMode = false;
            this.persistentWindow.Window = this;
            this.persistentWindow.WindowId = EncodedStrings.DecodeString2(2134921321);
            // 
            // closeItem
            // 
            this.closeItem.Caption = EncodedStrings.DecryptString2(1569802230);
            this.closeItem.Id = 43;
            this.closeItem.Name = EncodedStrings.DecryptString(1613836553);
            this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPopupCopyClick);
            // 
            // form
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Font = new System.Drawing.Font(EncodedStrings.DecodeString2(2134921673), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 507);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.leftDock);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.topDock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = EncodedStrings.DecodeString4(1169477412);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 300);
            this.Name = EncodedStrings.DecryptString2(1569801977);
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fragmentListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.mainTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listPanel)).EndInit();
            this.listPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.leftPanel)).EndInit();
            this.leftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).EndInit();
            this.rightPanel.ResumeLayout(false);
            this.linksTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editPanel)).EndInit();
            this.editPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).EndInit();
            this.footerPanel.ResumeLayout(false);
            this.footerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
