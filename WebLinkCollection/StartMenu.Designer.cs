namespace WebLinkCollection
{
    partial class StartMenu
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backstageViewControl = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.backstageViewClientControlLinks = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.m_Bookmarks = new DevExpress.XtraEditors.ListBoxControl();
            this.backstageViewClientControlBookmarks = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.imageListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
            this.backstageViewButtonItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewButtonItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.backstageViewTabItemLinks = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItemBrowser = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.m_Site = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.m_linkHelp = new DevExpress.XtraEditors.LabelControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.m_barPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemURLServiceAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonOpenFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonOpenBrowserProfile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonURLEdit = new DevExpress.XtraBars.BarButtonItem();
            this.backstageViewControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingController)).BeginInit();
            this.backstageViewClientControlLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Bookmarks)).BeginInit();
            this.backstageViewClientControlBookmarks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Site)).BeginInit();
            this.m_Site.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_barPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageViewControl
            // 
            this.backstageViewControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.backstageViewControl.Controller = barAndDockingController;
            this.backstageViewControl.Controls.Add(this.backstageViewClientControlLinks);
            this.backstageViewControl.Controls.Add(this.backstageViewClientControlBookmarks);
            this.backstageViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backstageViewControl.Items.Add(this.backstageViewButtonItem1);
            this.backstageViewControl.Items.Add(this.backstageViewButtonItem2);
            this.backstageViewControl.Items.Add(this.backstageViewItemSeparator1);
            this.backstageViewControl.Items.Add(this.backstageViewTabItemLinks);
            this.backstageViewControl.Items.Add(this.backstageViewTabItemBrowser);
            this.backstageViewControl.Location = new System.Drawing.Point(0, 0);
            this.backstageViewControl.Margin = new System.Windows.Forms.Padding(0);
            this.backstageViewControl.Name = "backstageViewControl";
            this.m_barManager.SetPopupContextMenu(this.backstageViewControl, this.m_barPopupMenu);
            this.backstageViewControl.SelectedTab = this.backstageViewTabItemLinks;
            this.backstageViewControl.SelectedTabIndex = 3;
            this.backstageViewControl.Size = new System.Drawing.Size(414, 381);
            this.backstageViewControl.TabIndex = 0;
            this.backstageViewControl.SelectedTabChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewControl_SelectedTabChanged);
            // 
            // barAndDockingController
            // 
            barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // backstageViewClientControlLinks
            // 
            this.backstageViewClientControlLinks.AutoScroll = true;
            this.backstageViewClientControlLinks.AutoSize = true;
            this.backstageViewClientControlLinks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.backstageViewClientControlLinks.Controls.Add(this.m_Bookmarks);
            this.backstageViewClientControlLinks.Location = new System.Drawing.Point(152, 0);
            this.backstageViewClientControlLinks.Name = "backstageViewClientControlLinks";
            this.backstageViewClientControlLinks.Padding = new System.Windows.Forms.Padding(5);
            this.backstageViewClientControlLinks.Size = new System.Drawing.Size(262, 381);
            this.backstageViewClientControlLinks.TabIndex = 0;
            // 
            // m_Bookmarks
            // 
            this.m_Bookmarks.Appearance.Options.UseTextOptions = true;
            this.m_Bookmarks.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.m_Bookmarks.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_Bookmarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Bookmarks.HotTrackItems = true;
            this.m_Bookmarks.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.m_Bookmarks.ItemHeight = 21;
            this.m_Bookmarks.Location = new System.Drawing.Point(5, 5);
            this.m_Bookmarks.Name = "m_Bookmarks";
            this.m_Bookmarks.Size = new System.Drawing.Size(252, 371);
            this.m_Bookmarks.TabIndex = 0;
            this.m_Bookmarks.UseDisabledStatePainter = false;
            this.m_Bookmarks.DoubleClick += new System.EventHandler(this.m_Bookmarks_Double_Click);
            // 
            // backstageViewClientControlBookmarks
            // 
            this.backstageViewClientControlBookmarks.Controls.Add(this.imageListBoxControl);
            this.backstageViewClientControlBookmarks.Location = new System.Drawing.Point(152, 0);
            this.backstageViewClientControlBookmarks.Name = "backstageViewClientControlBookmarks";
            this.backstageViewClientControlBookmarks.Padding = new System.Windows.Forms.Padding(5);
            this.backstageViewClientControlBookmarks.Size = new System.Drawing.Size(262, 352);
            this.backstageViewClientControlBookmarks.TabIndex = 1;
            // 
            // imageListBoxControl
            // 
            this.imageListBoxControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageListBoxControl.DisplayMember = "Name";
            this.imageListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListBoxControl.Location = new System.Drawing.Point(5, 5);
            this.imageListBoxControl.Name = "imageListBoxControl";
            this.imageListBoxControl.Size = new System.Drawing.Size(252, 342);
            this.imageListBoxControl.TabIndex = 1;
            this.imageListBoxControl.DoubleClick += new System.EventHandler(this.imageListBoxControl_Doubleclick);
            // 
            // backstageViewButtonItem1
            // 
            this.backstageViewButtonItem1.Caption = "Open\r\nFolder";
            this.backstageViewButtonItem1.Glyph = global::WebLinkCollection.Properties.Resources.ico_explorer;
            this.backstageViewButtonItem1.Name = "backstageViewButtonItem1";
            this.backstageViewButtonItem1.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(ItemClick_OpenFolder);
            // 
            // backstageViewButtonItem2
            // 
            this.backstageViewButtonItem2.Caption = "Refresh";
            this.backstageViewButtonItem2.Glyph = global::WebLinkCollection.Properties.Resources._61_1_Refresh_TB_ico;
            this.backstageViewButtonItem2.Name = "backstageViewButtonItem2";
            this.backstageViewButtonItem2.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(ItemClick_Refresh);
            // 
            // backstageViewItemSeparator1
            // 
            this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
            // 
            // backstageViewTabItemLinks
            // 
            this.backstageViewTabItemLinks.Appearance.Options.UseTextOptions = true;
            this.backstageViewTabItemLinks.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.backstageViewTabItemLinks.Caption = "Go to\r\nwebsite";
            this.backstageViewTabItemLinks.CaptionVerticalAlignment = DevExpress.Utils.Drawing.ItemVerticalAlignment.Center;
            this.backstageViewTabItemLinks.ContentControl = this.backstageViewClientControlLinks;
            this.backstageViewTabItemLinks.Glyph = global::WebLinkCollection.Properties.Resources.ico_Web;
            this.backstageViewTabItemLinks.GlyphHorizontalAlignment = DevExpress.Utils.Drawing.ItemHorizontalAlignment.Left;
            this.backstageViewTabItemLinks.GlyphVerticalAlignment = DevExpress.Utils.Drawing.ItemVerticalAlignment.Center;
            this.backstageViewTabItemLinks.Name = "backstageViewTabItemLinks";
            this.backstageViewTabItemLinks.Selected = true;
            // 
            // backstageViewTabItemBrowser
            // 
            this.backstageViewTabItemBrowser.Caption = "Change\r\nBrowser";
            this.backstageViewTabItemBrowser.ContentControl = this.backstageViewClientControlBookmarks;
            this.backstageViewTabItemBrowser.Name = "backstageViewTabItemBrowser";
            this.backstageViewTabItemBrowser.Selected = false;
            // 
            // m_Site
            // 
            this.m_Site.Appearance.BackColor = System.Drawing.Color.White;
            this.m_Site.Appearance.Options.UseBackColor = true;
            this.m_Site.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_Site.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_Site.Controls.Add(this.m_linkHelp);
            this.m_Site.Controls.Add(this.backstageViewControl);
            this.m_Site.Controls.Add(this.barDockControlLeft);
            this.m_Site.Controls.Add(this.barDockControlRight);
            this.m_Site.Controls.Add(this.barDockControlBottom);
            this.m_Site.Controls.Add(this.barDockControlTop);
            this.m_Site.Location = new System.Drawing.Point(3, 3);
            this.m_Site.Margin = new System.Windows.Forms.Padding(0);
            this.m_Site.Name = "m_Site";
            this.m_Site.Size = new System.Drawing.Size(414, 381);
            this.m_Site.TabIndex = 1;
            this.m_Site.Visible = false;
            this.m_Site.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_Site_PreviewKeyDown);
            // 
            // m_linkHelp
            // 
            this.m_linkHelp.AllowHtmlString = true;
            this.m_linkHelp.Appearance.BackColor = System.Drawing.Color.White;
            this.m_linkHelp.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.m_linkHelp.Appearance.Image = dialog_resources.Tip_32x32;
            this.m_linkHelp.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.m_linkHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_linkHelp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.m_linkHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_linkHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_linkHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.m_linkHelp.Location = new System.Drawing.Point(0, 335);
            this.m_linkHelp.Name = "m_linkHelp";
            this.m_linkHelp.Padding = new System.Windows.Forms.Padding(5);
            this.m_linkHelp.Size = new System.Drawing.Size(414, 46);
            this.m_linkHelp.TabIndex = 2;
            this.m_linkHelp.Text = "Plese enter <href=WebLinkHelp>quick view</href> key";
            this.m_linkHelp.Visible = false;
            this.m_linkHelp.Click += new System.EventHandler(this.m_linkHelp_Click);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 381);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(414, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 381);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 381);
            this.barDockControlBottom.Size = new System.Drawing.Size(414, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(414, 0);
            // 
            // m_barManager
            // 
            this.m_barManager.Controller = barAndDockingController;
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonOpenBrowserProfile,
            this.barButtonOpenFolder,
            this.barButtonItemURLServiceAdd,
            this.barButtonURLEdit});
            this.m_barManager.MaxItemId = 8;
            // 
            // m_barPopupMenu
            // 
            this.m_barPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemURLServiceAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpenFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpenBrowserProfile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonURLEdit, true)});
            this.m_barPopupMenu.Manager = this.m_barManager;
            this.m_barPopupMenu.Name = "m_barPopupMenu";
            this.m_barPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.m_barPopupMenu_BeforePopup);
            // 
            // barButtonItemURLServiceAdd
            // 
            this.barButtonItemURLServiceAdd.Caption = "Add new JavaScript service...";
            this.barButtonItemURLServiceAdd.Hint = "Create new JavaScript service";
            this.barButtonItemURLServiceAdd.Id = 4;
            this.barButtonItemURLServiceAdd.Name = "barButtonItemURLServiceAdd";
            this.barButtonItemURLServiceAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemURLServiceAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemURLServiceAdd_ItemClick);
            // 
            // barButtonOpenFolder
            // 
            this.barButtonOpenFolder.Caption = "Open Profile folder";
            this.barButtonOpenFolder.Hint = "Open Profile folder";
            this.barButtonOpenFolder.Id = 1;
            this.barButtonOpenFolder.Name = "barButtonOpenFolder";
            this.barButtonOpenFolder.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonOpenFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpenFolder_ItemClick);
            // 
            // barButtonOpenBrowserProfile
            // 
            this.barButtonOpenBrowserProfile.Caption = "Window behind browser";
            this.barButtonOpenBrowserProfile.Id = 0;
            this.barButtonOpenBrowserProfile.Name = "barButtonOpenBrowserProfile";
            this.barButtonOpenBrowserProfile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpenBrowserProfile_ItemClick);
            // 
            // barButtonURLEdit
            // 
            this.barButtonURLEdit.Caption = "Edit";
            this.barButtonURLEdit.Id = 5;
            this.barButtonURLEdit.Name = "barButtonURLEdit";
            // 
            // StartMenu
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Site);
            this.Name = "StartMenu";
            this.Size = new System.Drawing.Size(444, 412);
            this.backstageViewControl.ResumeLayout(false);
            this.backstageViewControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingController)).EndInit();
            this.backstageViewClientControlLinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_Bookmarks)).EndInit();
            this.backstageViewClientControlBookmarks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Site)).EndInit();
            this.m_Site.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_barPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControlLinks;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem2;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItemLinks;
        private DevExpress.XtraEditors.ListBoxControl m_Bookmarks;
        internal DevExpress.XtraBars.PopupControlContainer m_Site;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControlBookmarks;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItemBrowser;
        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControl;
        private DevExpress.XtraEditors.LabelControl m_linkHelp;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonOpenBrowserProfile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemURLServiceAdd;
        private DevExpress.XtraBars.PopupMenu m_barPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonOpenFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonURLEdit;
    }
}
