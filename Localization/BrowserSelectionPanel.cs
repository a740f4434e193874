/*
 * A drop-down panel that sits inside PopupContainer and shows a backstage view with two tabs: link
 * services and installed browsers. The constructor builds the browser list, binds it to the image
 * list, and fills the services list through RefreshServices, which also re-selects the browser
 * stored in the controller's settings. Clicking a service closes the popup and opens that service.
 * Clicking a browser writes it back to the settings. Right-clicking never shows the context menu;
 * over the services list it opens the options dialog instead. Follow-up work is queued with
 * CALVETO.Defer.BeginInvoke so that it runs after the popup has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALVETO;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using API;
using Controller = WebLinkCollection.Controller;
using WebLinkCollection;
using CALVETO.Localization;
using CALVETO.Framework.WinForms;
using DevExpress.XtraBars.Ribbon;
using Literals = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
    internal sealed class BrowserSelectionPanel : DevExpress.XtraEditors.XtraUserControl, IComponentsPublisher
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageView;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem openFolderButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl servicesClient;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem openMainWindowButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator separator;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem servicesTab;
        private DevExpress.XtraEditors.ListBoxControl servicesList;
        internal DevExpress.XtraBars.PopupControlContainer PopupContainer;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl browsersClient;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem browsersTab;
        private DevExpress.XtraEditors.ImageListBoxControl browsersList;
        private DevExpress.XtraEditors.LabelControl reportLabel;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem addServiceButton;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private Controller controller;
        private List<Browsers.BrowserItem> browsers;

        #region IComponentsPublisher Members
        /// <summary>
        /// Creates the container on first use, so callers get a live collection even before
        /// InitializeComponent runs. Dispose releases the same container.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                }
                return components.Components;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns the bar manager, popup menu, popup
        /// container and controller created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The backstage items are added in the order open-folder button, main-window button,
        /// separator, services tab, browsers tab. So the services tab is index 3 and the browsers
        /// tab is index 4, which OnSelectedTabChanged relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backstageView = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.servicesClient = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.servicesList = new DevExpress.XtraEditors.ListBoxControl();
            this.browsersClient = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.browsersList = new DevExpress.XtraEditors.ImageListBoxControl();
            this.openFolderButton = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.openMainWindowButton = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.separator = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.servicesTab = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.browsersTab = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.PopupContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.reportLabel = new DevExpress.XtraEditors.LabelControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.addServiceButton = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.backstageView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            this.servicesClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.servicesList)).BeginInit();
            this.browsersClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsersList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupContainer)).BeginInit();
            this.PopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageView
            // 
            this.backstageView.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
            this.backstageView.Controller = this.barAndDockingController;
            this.backstageView.Controls.Add(this.servicesClient);
            this.backstageView.Controls.Add(this.browsersClient);
            this.backstageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backstageView.Items.Add(this.openFolderButton);
            this.backstageView.Items.Add(this.openMainWindowButton);
            this.backstageView.Items.Add(this.separator);
            this.backstageView.Items.Add(this.servicesTab);
            this.backstageView.Items.Add(this.browsersTab);
            this.backstageView.Location = new System.Drawing.Point(0, 0);
            this.backstageView.Margin = new System.Windows.Forms.Padding(0);
            this.backstageView.Name = "backstageViewControl1";
            this.barManager.SetPopupContextMenu(this.backstageView, this.popupMenu);
            this.backstageView.SelectedTab = this.servicesTab;
            this.backstageView.SelectedTabIndex = 3;
            this.backstageView.Size = new System.Drawing.Size(414, 381);
            this.backstageView.TabIndex = 0;
            this.backstageView.SelectedTabChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.OnSelectedTabChanged);
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // servicesClient
            // 
            this.servicesClient.AutoScroll = true;
            this.servicesClient.AutoSize = true;
            this.servicesClient.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.servicesClient.Controls.Add(this.servicesList);
            this.servicesClient.Location = new System.Drawing.Point(152, 0);
            this.servicesClient.Name = "backstageViewClientControl1";
            this.servicesClient.Padding = new System.Windows.Forms.Padding(5);
            this.servicesClient.Size = new System.Drawing.Size(262, 381);
            this.servicesClient.TabIndex = 0;
            // 
            // servicesList
            // 
            this.servicesList.Appearance.Options.UseTextOptions = true;
            this.servicesList.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.servicesList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.servicesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicesList.HotTrackItems = true;
            this.servicesList.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.servicesList.ItemHeight = 21;
            this.servicesList.Location = new System.Drawing.Point(5, 5);
            this.servicesList.Name = "listBoxControl1";
            this.servicesList.Size = new System.Drawing.Size(252, 371);
            this.servicesList.TabIndex = 0;
            this.servicesList.TabStop = false;
            this.servicesList.Click += new System.EventHandler(this.OnServiceClick);
            // 
            // browsersClient
            // 
            this.browsersClient.Controls.Add(this.browsersList);
            this.browsersClient.Location = new System.Drawing.Point(152, 0);
            this.browsersClient.Name = "backstageViewClientControl2";
            this.browsersClient.Padding = new System.Windows.Forms.Padding(5);
            this.browsersClient.Size = new System.Drawing.Size(262, 352);
            this.browsersClient.TabIndex = 1;
            // 
            // browsersList
            // 
            this.browsersList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.browsersList.DisplayMember = Literals.DecodeLiteral(703277394);
            this.browsersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browsersList.Location = new System.Drawing.Point(5, 5);
            this.browsersList.Name = "imageListBoxControl1";
            this.browsersList.Size = new System.Drawing.Size(252, 342);
            this.browsersList.TabIndex = 1;
            this.browsersList.Click += new System.EventHandler(this.OnBrowserClick);
            // 
            // openFolderButton
            // 
            this.openFolderButton.Caption = Literals.GetCachedString(329907105);
            this.openFolderButton.Glyph = LocalizedText.GetFolderGlyph();
            this.openFolderButton.Name = Literals.GetDecodedString(257380272);
            this.openFolderButton.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.OnOpenFolderClick);
            // 
            // openMainWindowButton
            // 
            this.openMainWindowButton.Caption = Literals.DecodeString4(1169477436);
            this.openMainWindowButton.Glyph = LocalizedText.GetWindowGlyph();
            this.openMainWindowButton.Name = Literals.DecodeString2(2134921334);
            this.openMainWindowButton.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.OnOpenMainWindowClick);
            // 
            // separator
            // 
            this.separator.Name = Literals.GetDecodedString(257380273);
            // 
            // servicesTab
            // 
            this.servicesTab.Appearance.Options.UseTextOptions = true;
            this.servicesTab.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.servicesTab.Caption = Literals.GetDecodedString(257380274);
            this.servicesTab.CaptionVerticalAlignment = DevExpress.Utils.Drawing.ItemVerticalAlignment.Center;
            this.servicesTab.ContentControl = this.servicesClient;
            this.servicesTab.Glyph = LocalizedText.GetServicesGlyph();
            this.servicesTab.GlyphHorizontalAlignment = DevExpress.Utils.Drawing.ItemHorizontalAlignment.Left;
            this.servicesTab.GlyphVerticalAlignment = DevExpress.Utils.Drawing.ItemVerticalAlignment.Center;
            this.servicesTab.Name = "backstageViewTabItem1";
            this.servicesTab.Selected = true;
            // 
            // browsersTab
            // 
            this.browsersTab.Caption = Literals.DecodeString(320167058);
            this.browsersTab.ContentControl = this.browsersClient;
            this.browsersTab.Name = "backstageViewTabItem2";
            this.browsersTab.Selected = false;
            // 
            // PopupContainer
            // 
            this.PopupContainer.Appearance.BackColor = System.Drawing.Color.Silver;
            this.PopupContainer.Appearance.Options.UseBackColor = true;
            this.PopupContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PopupContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PopupContainer.Controls.Add(this.reportLabel);
            this.PopupContainer.Controls.Add(this.backstageView);
            this.PopupContainer.Controls.Add(this.barDockControlLeft);
            this.PopupContainer.Controls.Add(this.barDockControlRight);
            this.PopupContainer.Controls.Add(this.barDockControlBottom);
            this.PopupContainer.Controls.Add(this.barDockControlTop);
            this.PopupContainer.Location = new System.Drawing.Point(3, 3);
            this.PopupContainer.Margin = new System.Windows.Forms.Padding(0);
            this.PopupContainer.Name = Literals.GetCachedString(329907106);
            this.PopupContainer.Size = new System.Drawing.Size(414, 381);
            this.PopupContainer.TabIndex = 1;
            this.PopupContainer.Visible = false;
            this.PopupContainer.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPopupContainerPreviewKeyDown);
            // 
            // reportLabel
            // 
            this.reportLabel.AllowHtmlString = true;
            this.reportLabel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportLabel.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.reportLabel.Appearance.Image = WebLinkCollection.dialog_resources.Tip_32x32;
            this.reportLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.reportLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.reportLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.reportLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reportLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.reportLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.reportLabel.Location = new System.Drawing.Point(0, 335);
            this.reportLabel.Name = "labelControl1";
            this.reportLabel.Padding = new System.Windows.Forms.Padding(5);
            this.reportLabel.Size = new System.Drawing.Size(414, 46);
            this.reportLabel.TabIndex = 2;
            this.reportLabel.Text = "Сообщить автору модуля";
            this.reportLabel.Visible = false;
            this.reportLabel.Click += new System.EventHandler(this.OnReportLabelClick);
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
            // barManager
            // 
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem3,
            this.barButtonItem1,
            this.addServiceButton,
            this.barButtonItem5});
            this.barManager.MaxItemId = 8;
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addServiceButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5, true)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu1";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.OnPopupMenuBeforePopup);
            // 
            // addServiceButton
            // 
            this.addServiceButton.Caption = Literals.DecodeString(320167149);
            this.addServiceButton.Hint = Literals.DecodeString4(1169477437);
            this.addServiceButton.Id = 4;
            this.addServiceButton.Name = "barButtonItem4";
            this.addServiceButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.addServiceButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddServiceClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = Literals.GetCachedString(329907108);
            this.barButtonItem1.Hint = Literals.DecodeString3(1512833192);
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItem1Click);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = Literals.DecodeString(320167148);
            this.barButtonItem3.Id = 0;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItem3Click);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = Literals.GetDecodedString(257380300);
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // BrowserSelectionPanel
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PopupContainer);
            this.Name = "AssemblyContextWindow";
            this.Size = new System.Drawing.Size(444, 412);
            this.backstageView.ResumeLayout(false);
            this.backstageView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            this.servicesClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.servicesList)).EndInit();
            this.browsersClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browsersList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupContainer)).EndInit();
            this.PopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Needs controller and browsers to be set, because the browser re-selection below
        /// dereferences both. The services list is cleared and rebuilt from the settings on every
        /// call.
        /// </summary>
        public void RefreshServices()
        {
            servicesList.Items.Clear();
            servicesList.Items.AddRange(controller.GetSettings().GetServices().ToArray());
            Browsers.BrowsersEnum currentBrowser = controller.GetSettings().GetBrowser();
            // Find returns null when the stored browser is not in the filtered list, which leaves
            // the list with no selection.
            browsersList.SelectedItem = browsers.Find(item => item.Browser == currentBrowser);
            // Once any service exists, the report label is disposed and set to null, so it never
            // appears again even if the list later becomes empty. Until then, an empty list makes
            // it visible.
            if (reportLabel != null)
            {
                if (servicesList.Items.Count > 0)
                {
                    reportLabel.Parent = null;
                    reportLabel.Dispose();
                    reportLabel = null;
                }
                else
                {
                    reportLabel.Visible = true;
                }
            }
            // This runs after the label check, so the count still reflects the real services. An
            // empty list gets one placeholder entry with a localized name and URL, and clicking it
            // opens like any other service.
            if (servicesList.Items.Count == 0)
            {
                servicesList.Items.Add(new URLServiceInfo(){Name=   LocalizationHelper.L(
                    Literals.DecryptString2(1569801944), 113, 0)
                    ,URL = LocalizationHelper.L(
                    Literals.DecryptString(1613836576), 113, 0)
                });
            }
        }


        /// <summary>
        /// The controller is stored before anything else because RefreshServices and the final
        /// lines read it. browsers must be filled before RefreshServices is called.
        /// </summary>
        public BrowserSelectionPanel(Controller controller)
        {
            this.controller = controller;
            SuspendLayout();
            InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 113, 42, 1);
            ScrollHelper.Subscribe(servicesList, null, false, default(IntPtr));

            var browserItems =
                  from browserEnum in Browsers.Found
                  select Browsers.GetBrowser(browserEnum);
            // Browsers with a local profile are left out, so they cannot be chosen here.
            browsers = browserItems.Where(item => !item.LocalProfile).ToList();
            
            browsersList.ImageList = Browsers.x24_ImageList;
            browsersList.DisplayMember = Literals.DecryptString2(1569801945);
            browsersList.ImageIndexMember = Literals.DecodeString(320167151);
            browsersList.DataSource = browsers;
            RefreshServices();
            // ResumeLayout is queued rather than called directly, so layout resumes only after
            // construction has finished.
            CALVETO.Defer.BeginInvoke(new Action(ResumeLayout));
            // Moves the popup menu onto the main form's bar manager and registers it for the
            // backstage view there. This replaces the local registration made in
            // InitializeComponent.
            popupMenu.Manager = controller.GetMainForm().barManager;
            controller.GetMainForm().barManager.SetPopupContextMenu(backstageView, popupMenu);
        }



        /// <summary>
        /// Index 3 is the services tab and index 4 is the browsers tab. Each one re-subscribes its
        /// own list to ScrollHelper when shown, and the browsers tab also re-syncs its selection
        /// with the settings in case they changed.
        /// </summary>
        private void OnSelectedTabChanged(object sender, BackstageViewItemEventArgs e)
        {
            if (backstageView.SelectedTabIndex == 3)
            {
                ScrollHelper.Subscribe(servicesList, null, false, default(IntPtr));
                return;
            }
            if (backstageView.SelectedTabIndex != 4) return;
            ScrollHelper.Subscribe(browsersList, null, false, default(IntPtr));
            Browsers.BrowsersEnum currentBrowser = controller.GetSettings().GetBrowser();
            browsersList.SelectedItem = browsers.Find(item => item.Browser == currentBrowser);
        }

        /// <summary>
        /// Opens the index directory in the shell only when the controller has an index. Otherwise
        /// the click does nothing.
        /// </summary>
        private void OnOpenFolderClick(object sender, BackstageViewItemEventArgs e)
        {
            try
            {
                WebLinkCollection.Index index;
                index = controller.GetIndex();
                if (index != null)
                {
                    API.ShellHelper.OpenFolder(index.Directory.FullName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the popup first, then reuses any open MainForm2 or creates one, and finally shows
        /// and activates it.
        /// </summary>
        private void OnOpenMainWindowClick(object sender, BackstageViewItemEventArgs e)
        {
            PopupContainer.HidePopup();
            try
            {
                MainForm2 mainWindow;

                mainWindow = Application.OpenForms.OfType<MainForm2>().FirstOrDefault();
                if (mainWindow == null)
                {
                    mainWindow = new MainForm2(controller);
                }
                mainWindow.Show();
                FormOperations.Activate(mainWindow, 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only non-left mouse clicks are ignored. A click that does not carry MouseEventArgs goes
        /// through.
        /// </summary>
        private void OnServiceClick(object sender, System.EventArgs e)
        {
            if (e is MouseEventArgs)
            {
                MouseEventArgs mouseArgs = (MouseEventArgs)e;
                if (mouseArgs.Button != MouseButtons.Left)
                {
                    return;
                }
            }
            PopupContainer.HidePopup();

            URLServiceInfo service = null;
            service = (URLServiceInfo)servicesList.SelectedItem;
            // The selected item may be the placeholder entry added by RefreshServices.
            OpenUrlForm.OpenFromService(service, null, controller.GetSettings(), controller);
        }

        /// <summary>
        /// Same left-button filter as OnServiceClick. The settings change only when the selection
        /// is actually a BrowserItem.
        /// </summary>
        private void OnBrowserClick(object sender, EventArgs e)
        {
            Browsers.BrowserItem browserItem;
            if (e is MouseEventArgs)
            {
                MouseEventArgs mouseArgs = (MouseEventArgs)e;
                if (mouseArgs.Button != MouseButtons.Left)
                {
                    return;
                }
            }

            browserItem = browsersList.SelectedItem as Browsers.BrowserItem;
            if (browserItem != null)
            {
                controller.GetSettings().SetBrowser(browserItem.Browser);
            }
        }

        /// <summary>
        /// The report action is queued before the popup is hidden, so it runs after the popup has
        /// closed.
        /// </summary>
        private void OnReportLabelClick(object sender, System.EventArgs e)
        {
            CALVETO.Defer.BeginInvoke(new Action(ReportToAuthor));
            PopupContainer.HidePopup();
        }

        /// <summary>
        /// Shows the edit dialog for a new, empty service, owned by the services list. The service
        /// is inserted into the settings only when the dialog returns OK.
        /// </summary>
        private void OnAddServiceClick(object sender, ItemClickEventArgs e)
        {
            URLServiceInfo service;
            BarButtonItemLink popupLink;

            try
            {
                service = new URLServiceInfo();
                if (new EditLinkForm(service, controller).ShowDialog(servicesList) == System.Windows.Forms.DialogResult.OK)
                {
                    controller.GetSettings().GetServices().InsertItem(service);
                }

                // Reopens the popup through the first link of the main form's popupItem, whether
                // or not the dialog was confirmed.
                popupLink = (BarButtonItemLink)controller.GetMainForm().popupItem.Links[0];
                popupLink.ShowPopup();
            }
            catch
            {
            }
        }

        private void OnBarButtonItem1Click(object sender, ItemClickEventArgs e)
        {
        }

        private void OnBarButtonItem3Click(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Always cancels the menu, so it is never shown. When the pointer is inside the services
        /// list's screen bounds, the popup closes and the options dialog is queued to open after
        /// it.
        /// </summary>
        private void OnPopupMenuBeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Action action;
            Rectangle listBounds;

            action = null;
            e.Cancel = true;
            listBounds = servicesList.RectangleToScreen(servicesList.ClientRectangle);
            if (!listBounds.Contains(System.Windows.Forms.Control.MousePosition))
            {
                return;
            }
            action = ShowOptions;
            PopupContainer.HidePopup();
            CALVETO.Defer.BeginInvoke(action);
        }

        /// <summary>
        /// Any key combined with Ctrl, Alt or Shift is ignored, so only plain F1 (help) and plain
        /// F4 (close popup) are handled.
        /// </summary>
        private void OnPopupContainerPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control || e.Alt || e.Shift)
            {
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                HelpInfo.ShowHelp(this, Literals.GetCachedString2(1875512455));
                return;
            }
            if (e.KeyData == Keys.F4)
            {
                PopupContainer.HidePopup();
            }
        }

        private void ReportToAuthor()
        {
            WebLinkEditorControl.QueueLinkSave(null, Literals.DecodeString2(2134921224), controller);
        }

        /// <summary>
        /// Opens the options dialog modally, owned by the main form.
        /// </summary>
        private void ShowOptions()
        {
            new OptionsForm(controller, Literals.DecryptString2(1569801946)).ShowDialog(controller.GetMainForm());
        }
    }
}
