/*
 * Hosts the main window. It builds a controller, a side window and a plugins controller, and
 * places each plugin's tab control on its own tab page. When the page changes, it switches the
 * active plugin, merges that plugin's bars into the menu and shortcut bars, and puts its status
 * control in the bottom panel. Messages passed to RaiseMessage go to the form itself first;
 * broadcasts then go to the plugins controller, controller, options and bar controller before
 * EventRaiseMessage subscribers see them. The location selector drives the controller's selection,
 * and the side window is kept against the form's right edge whenever the form moves, resizes,
 * gains focus or activates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using CALVETO.Organizer;

using WebLinkCollection;

using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace Localization
{
	sealed internal class MainForm: DevExpress.XtraEditors.XtraForm, IComponentsPublisher, IMessages
	{
		/// <summary>
		/// Ids matched against MessageInfo.Id in RaiseMessage, OnActivated and the location
		/// handler; -1 marks a broadcast that fans out to the other receivers.
		/// </summary>
		const int MessageBroadcast = -1;
		const int MessageListChanged = 144843;
		const int MessageIndexCommand = 1194243;
		const int MessagePropertyChanged = 286401075;
		const int MessageActivated = 37054343;
		const int MessageLocationChanged = 7886999;
		/// <summary>
		/// Key under which the location selector's state is loaded in the constructor and saved by
		/// SaveLocationState in the controller's vault.
		/// </summary>
		const int LocationStateId = 678635976;
		/// <summary>
		/// SetWindowPos flag sets. The first changes only stacking order, so the zero coordinates
		/// passed with it are ignored; the second moves and sizes without touching stacking order.
		/// </summary>
		const int SwpNoSizeNoMoveNoActivate = 19;
		const int SwpNoZOrderNoActivate = 20;

		public event Action<MessageInfo> EventRaiseMessage;
	
		/// <summary>
		/// Creates the container lazily and seeds it with barManager only when nothing has built it
		/// yet. After InitializeComponent has run, the existing container already holds the timer,
		/// bar manager and the side window added in the constructor.
		/// </summary>
		public ComponentCollection Components
		{
			get
			{
				if (null == components)
				{
					components = new System.ComponentModel.Container();
					components.Add(barManager);
				}
				return components.Components;
			}
		}
		
		/// <summary>
		/// Releases the subscription, controller and plugins controller on both dispose paths,
		/// clearing each field so a second call skips them. The components container, which holds
		/// the side window, is disposed only when Disposing is true.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (null != subscription)
			{
				subscription.Dispose();
				subscription = null;
			}
		    
			if (null != Controller)
			{
				Controller.Dispose();
				Controller = null;
			}

			if (null != PluginsController)
			{
				PluginsController.Dispose();
				PluginsController = null;
			}

			if (Disposing)
				if (null != components)
					components.Dispose();

			base.Dispose(Disposing);
		}
	
		#region Windows Form Designer generated code
		/// <summary>
		/// The timer starts enabled and ticks every 500 ms into Timer_Tick, whose null check
		/// matters because Dispose clears Controller.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			timer = new System.Windows.Forms.Timer(components);
			persistentWindow = new CALVETO.PersistentWindow();
			tabControl = new DevExpress.XtraTab.XtraTabControl();
			barManager = new DevExpress.XtraBars.BarManager(components);
			barMenu = new DevExpress.XtraBars.Bar();
			popupItem = new DevExpress.XtraBars.BarButtonItem();
			btnLinks = new DevExpress.XtraBars.BarButtonItem();
			btnHelp = new DevExpress.XtraBars.BarButtonItem();
			btnMenuMain = new DevExpress.XtraBars.BarSubItem();
			btnOptions = new DevExpress.XtraBars.BarButtonItem();
			btnAbout = new DevExpress.XtraBars.BarButtonItem();
			btnExit = new DevExpress.XtraBars.BarButtonItem();
			standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			barShortcuts = new DevExpress.XtraBars.Bar();
			btnLocations = new DevExpress.XtraBars.BarButtonItem();
			btnCollections = new DevExpress.XtraBars.BarButtonItem();
			btnBrowsers = new DevExpress.XtraBars.BarButtonItem();
			barController = new DevExpress.XtraBars.BarAndDockingController(components);
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
			alertControl = new DevExpress.XtraBars.Alerter.AlertControl(components);
			plControls = new DevExpress.XtraEditors.PanelControl();
			plBack = new DevExpress.XtraEditors.PanelControl();
			dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
			orgLocationControl = new CALVETO.Organizer.OrgLocationControl();
			((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(barController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plControls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plBack)).BeginInit();
			this.plBack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dxErrorProvider)).BeginInit();
			this.SuspendLayout();
			//
			// timer
			//
			timer.Enabled = true;
			timer.Interval = 500;
			timer.Tick += new EventHandler(Timer_Tick);
			//
			// persistentWindow
			//
			this.persistentWindow.SizeOnlyMode = false;
			this.persistentWindow.Window = this;
			this.persistentWindow.WindowId = "MainWindow";
			//
			// tabControl
			//
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
			this.tabControl.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
			this.tabControl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
			this.tabControl.Location = new System.Drawing.Point(0, 5);
			this.tabControl.Name = "tabControl";
			this.tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.tabControl.Size = new System.Drawing.Size(374, 327);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			this.tabControl.TabPageChanged +=
				new DevExpress.XtraTab.TabPageChangedEventHandler(TabControl_TabPageChanged);
			//
			// barManager
			//
			this.barManager.AllowCustomization = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.Bars.AddRange(
			  new DevExpress.XtraBars.Bar[] {barMenu, barShortcuts});
			this.barManager.Controller = this.barController;
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.standaloneBarDockControl);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(
			  new BarItem[] {btnAbout, btnHelp, btnLocations, btnCollections, btnOptions, btnMenuMain, btnExit, btnLinks, popupItem, btnBrowsers});
			this.barManager.MaxItemId = 45;
			this.barManager.ShowFullMenus = true;
			//
			// barMenu
			//
			this.barMenu.BarName = "IdMainMenu";
			this.barMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			this.barMenu.DockCol = 0;
			this.barMenu.DockRow = 0;
			this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(popupItem), new LinkPersistInfo(btnLinks), new LinkPersistInfo(btnHelp), new LinkPersistInfo(btnMenuMain, true)});
			this.barMenu.OptionsBar.AllowQuickCustomization = false;
			this.barMenu.OptionsBar.DisableClose = true;
			this.barMenu.OptionsBar.DisableCustomization = true;
			this.barMenu.OptionsBar.DrawDragBorder = false;
			this.barMenu.OptionsBar.MultiLine = true;
			this.barMenu.OptionsBar.UseWholeRow = true;
			this.barMenu.StandaloneBarDockControl = this.standaloneBarDockControl;
			this.barMenu.Text = "Menu";
			//
			// popupItem
			//
			this.popupItem.ActAsDropDown = true;
			this.popupItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.popupItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.popupItem.Caption = "Apps";
			this.popupItem.Glyph = dialog_resources.apps_button;
			this.popupItem.Id = 42;
			this.popupItem.Name = "popupItem";
			//
			// btnLinks
			//
			this.btnLinks.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnLinks.Caption = "Links";
			this.btnLinks.Glyph = LocalizedText.LinksImage;
			this.btnLinks.Id = 38;
			this.btnLinks.Name = "btnLinks";
			this.btnLinks.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(Links_ItemClick);
			//
			// btnHelp
			//
			this.btnHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnHelp.Caption = "Help";
			this.btnHelp.Glyph = LocalizedText.HelpImage;
			this.btnHelp.Id = 13;
			this.btnHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(Help_ItemClick);
			//
			// btnMenuMain
			//
			this.btnMenuMain.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnMenuMain.Glyph = LocalizedText.MenuImage;
			this.btnMenuMain.Id = 33;
			this.btnMenuMain.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnOptions, true), new LinkPersistInfo(btnAbout), new LinkPersistInfo(btnExit, true)});
			this.btnMenuMain.Name = "btnMenuMain";
			this.btnMenuMain.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			//
			// btnOptions
			//
			this.btnOptions.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnOptions.Caption = "Options";
			this.btnOptions.Glyph = LocalizedText.OptionsImage;
			this.btnOptions.Id = 32;
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(Options_ItemClick);
			//
			// btnAbout
			//
			this.btnAbout.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnAbout.Caption = "About";
			this.btnAbout.Glyph = LocalizedText.AboutImage;
			this.btnAbout.Id = 12;
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(About_ItemClick);
			//
			// btnExit
			//
			this.btnExit.Caption = "Exit";
			this.btnExit.Id = 34;
			this.btnExit.Name = "btnExit";
			this.btnExit.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(AppExit_ItemClick);
			//
			// standaloneBarDockControl
			//
			this.standaloneBarDockControl.AutoSize = true;
			this.standaloneBarDockControl.CausesValidation = false;
			this.standaloneBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 101);
			this.standaloneBarDockControl.Margin = new System.Windows.Forms.Padding(0);
			this.standaloneBarDockControl.Name = "standaloneBarDockControl";
			this.standaloneBarDockControl.Size = new System.Drawing.Size(374, 35);
			this.standaloneBarDockControl.Text = "standaloneBarDockControl";
			//
			// barShortcuts
			//
			this.barShortcuts.BarName = "IdShortcuts";
			this.barShortcuts.DockCol = 0;
			this.barShortcuts.DockRow = 0;
			this.barShortcuts.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barShortcuts.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnLocations), new LinkPersistInfo(btnCollections), new LinkPersistInfo(btnBrowsers)});
			this.barShortcuts.OptionsBar.AllowQuickCustomization = false;
			this.barShortcuts.OptionsBar.DisableClose = true;
			this.barShortcuts.OptionsBar.DisableCustomization = true;
			this.barShortcuts.Text = "Shortcuts";
			this.barShortcuts.Visible = false;
			//
			// btnLocations
			//
			this.btnLocations.Caption = "Locations";
			this.btnLocations.Id = 22;
			this.btnLocations.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control);
			this.btnLocations.Name = "btnLocations";
			this.btnLocations.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(Locations_ItemClick);
			//
			// btnCollections
			//
			this.btnCollections.Caption = "Collections";
			this.btnCollections.Id = 29;
			this.btnCollections.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Tab | System.Windows.Forms.Keys.Control);
			this.btnCollections.Name = "btnCollections";
			this.btnCollections.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(Collections_ItemClick);
			//
			// btnBrowsers
			//
			this.btnBrowsers.Caption = "Show apps";
			this.btnBrowsers.Id = 44;
			this.btnBrowsers.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
			this.btnBrowsers.Name = "btnBrowsers";
			this.btnBrowsers.ItemClick +=
				new DevExpress.XtraBars.ItemClickEventHandler(Browsers_ItemClick);
			//
			// barController
			//
			this.barController.LookAndFeel.SkinName = "Office 2010 Blue";
			this.barController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barController.PropertiesBar.AllowLinkLighting = false;
			//
			// barDockControlTop
			//
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(374, 29);
			//
			// barDockControlBottom
			//
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 332);
			this.barDockControlBottom.Size = new System.Drawing.Size(374, 0);
			//
			// barDockControlLeft
			//
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 5);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 327);
			//
			// barDockControlRight
			//
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(374, 5);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 327);
			//
			// alertControl
			//
			this.alertControl.AllowHtmlText = true;
			this.alertControl.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slow;
			//
			// plControls
			//
		    this.plControls.Dock = DockStyle.Bottom;
		    this.plControls.Location = new Point(0, 468);
		    this.plControls.Name = "plControls";
		    this.plControls.Size = new Size(374, 44);
		    this.plControls.TabIndex = 1;
			//
			// plBack
			//
		    this.plBack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		    this.plBack.Controls.Add(this.tabControl);
		    this.plBack.Controls.Add(this.barDockControlLeft);
		    this.plBack.Controls.Add(this.barDockControlRight);
		    this.plBack.Controls.Add(this.barDockControlBottom);
		    this.plBack.Dock = DockStyle.Fill;
		    this.plBack.Location = new System.Drawing.Point(0, 136);
		    this.plBack.Name = "plBack";
		    this.plBack.Padding = new Padding(0, 5, 0, 0);
		    this.plBack.Size = new System.Drawing.Size(374, 332);
		    this.plBack.TabIndex = 0;
			//
			// dxErrorProvider
			//
		    this.dxErrorProvider.ContainerControl = this;
			//
			// orgLocationControl
			//
		    this.orgLocationControl.Appearance.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		    this.orgLocationControl.Appearance.Options.UseFont = true;
		    this.orgLocationControl.AutoSize = true;
		    this.orgLocationControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.orgLocationControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		    this.orgLocationControl.Controller = null;
		    this.orgLocationControl.Dock = System.Windows.Forms.DockStyle.Top;
		    this.orgLocationControl.LeftPanelLocation = null;
		    this.orgLocationControl.Location = new System.Drawing.Point(0, 29);
		    this.orgLocationControl.Margin = new System.Windows.Forms.Padding(0);
		    this.orgLocationControl.Name = "orgLocationControl";
		    this.orgLocationControl.RightPanelLocation = null;
		    this.orgLocationControl.SelectedLocation = null;
		    this.orgLocationControl.SelectedPanel = OrgLocationPanel.Left;
		    this.orgLocationControl.Size = new System.Drawing.Size(374, 72);
		    this.orgLocationControl.TabIndex = 34;
		    this.orgLocationControl.SelectedLocationChanged += new Action<OrgIndex>(orgLocationControl_SelectedLocationChanged);
		    orgLocationControl.LocationDataChanged += new Action(orgLocationControl_LocationDataChanged);
			//
			// MainForm
			//
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(374, 512);
		    this.Controls.Add(this.plBack);
		    this.Controls.Add(this.standaloneBarDockControl);
		    this.Controls.Add(this.orgLocationControl);
		    this.Controls.Add(this.plControls);
		    this.Controls.Add(this.barDockControlTop);
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.KeyPreview = true;
		    this.MinimumSize = new System.Drawing.Size(280, 360);
		    this.Name = "MainForm";
		    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "WebLinkCollection";
		    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
		
			((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(barController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plControls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plBack)).EndInit();
			this.plBack.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dxErrorProvider)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer timer;
		private CALVETO.PersistentWindow persistentWindow;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraBars.Alerter.AlertControl alertControl;
		private DevExpress.XtraEditors.PanelControl plControls;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		internal DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar barMenu;
		private DevExpress.XtraBars.BarButtonItem btnAbout;
		private DevExpress.XtraBars.BarButtonItem btnHelp;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
		private DevExpress.XtraEditors.PanelControl plBack;
		private DevExpress.XtraBars.BarButtonItem btnLocations;
		private DevExpress.XtraBars.Bar barShortcuts;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
		private DevExpress.XtraBars.BarButtonItem btnCollections;
		public DevExpress.LookAndFeel.DefaultLookAndFeel lookAndFeel;
		public DevExpress.XtraBars.BarAndDockingController barController;
		private CALVETO.Organizer.OrgLocationControl orgLocationControl;
		private BarButtonItem btnOptions;
		private BarSubItem btnMenuMain;
		private BarButtonItem btnExit;
		private BarButtonItem btnLinks;
		internal BarButtonItem popupItem;
		private BarButtonItem btnBrowsers;

        /// <summary>
        /// Created only in the constructor when the tray option is switched off; released by
        /// ReleaseSubscription or Dispose.
        /// </summary>
        ControllerSubscription subscription;
        Plugin plugin;
        PluginTabControl pluginTabControl;
        PluginStatusControl pluginStatus;
        /// <summary>
        /// Together with alertId, records the last alert shown so ShowMessage can drop the same id
        /// repeated within one second.
        /// </summary>
        DateTime alertTime;
        string alertId;
        /// <summary>
        /// Last size with both sides above 160 pixels, restored by OnResize when the form is shrunk
        /// below that.
        /// </summary>
        Size size;
        /// <summary>
        /// Reentrancy counter for UpdateWindowSize: nonzero while its SetWindowPos call runs, so a
        /// nested call returns at once.
        /// </summary>
        int updateStatusPos;
        Controller controller;
        MainForm4 collectionsManager;
        PluginsController pluginsController;

        /// <summary>
        /// Order matters. Controller must exist before the side window, browser panel and plugins
        /// controller that take it. Tab pages are filled before the first plugin is selected, so
        /// its tab control already has a parent page.
        /// </summary>
        public MainForm()
        {
            this.SuspendLayout();
            InitializeComponent();
            this.CreateHandle();
            LocalizationHelper.Localize(this, 101);

            if (null == components)
                components = new System.ComponentModel.Container();
            components.Add(new CALVETO.Framework.WinForms.ScrollHelper());
            components.Add(new CALVETO.Defer(1));

            Controller = Controller.Create(this);
            CollectionsManager = new MainForm4(Controller);
            components.Add(CollectionsManager);

            BrowserSelectionPanel browserPanel = new BrowserSelectionPanel(Controller);
            // The panel is kept in Tag and its popup container becomes the Apps drop-down, which
            // Browsers_ItemClick later casts back to PopupControlContainer.
            popupItem.Tag = browserPanel;
            popupItem.DropDownControl = browserPanel.PopupContainer;

            PluginsController = new PluginsController(this);
            PluginsController.CreatePredefined();
            UpdateTabPages();

            SelectPlugin(PluginsController.CollectionsPlugin);
            orgLocationControl.Controller = Controller;
            orgLocationControl.LoadState(Controller.Vault, LocationStateId);
            // Falls back to the Locations path, looked up with true as second argument unlike the
            // false lookups elsewhere, when the controller is empty or no saved location was
            // restored.
            if ((0 == Controller.Count) || (null == orgLocationControl.SelectedLocation))
            {
                orgLocationControl.SelectedLocation =
                    (Index)Controller.ObjectFromPath(new ShellPathInfo("Locations", null, null, null), true);
            }

            tabControl.Select();

            // When the tray option is on but AddSysTray is off, the tray is turned off and a
            // subscription is created with ReleaseSubscription as its callback.
            if (!Controller.Options.AddSysTray && Controller.Options.SysTray)
            {
                Controller.Options.SysTray = false;
                subscription = new ControllerSubscription(Controller, ReleaseSubscription);
            }

            this.ResumeLayout();

            Controller.FormRegistry.RegisterForm(this);

            // Restores the saved window position and from then on writes position changes back to
            // the options through Main_SavePosition.
            persistentWindow.Attach(Controller.Options.GetPosition(persistentWindow.PositionId));
            persistentWindow.SavePosition += Main_SavePosition;
        }

        /// <summary>
        /// Private setters exist so Dispose can clear these after disposing them.
        /// </summary>
        internal Controller Controller
        {
            get { return controller; }
            private set { controller = value; }
        }

        internal MainForm4 CollectionsManager
        {
            get { return collectionsManager; }
            private set { collectionsManager = value; }
        }

        internal PluginsController PluginsController
        {
            get { return pluginsController; }
            private set { pluginsController = value; }
        }

        internal Plugin CurrentPlugin
        {
            get { return plugin; }
        }

        /// <summary>
        /// A null value selects the first plugin in the plugins controller. Setting tab control,
        /// status and plugin form in turn remerges bars, swaps the bottom panel and hands the form
        /// to the side window. The page then switches to the plugin's page, or to the default
        /// plugin's page when it has none. That raises TabPageChanged, which calls back here and
        /// stops at the equality check when the plugin owns the page.
        /// </summary>
        internal void SelectPlugin(Plugin Value)
        {
            if (Value == plugin)
                return;

            plugin = Value ?? PluginsController.FirstOrDefault();

            PluginTabControl = plugin == null ? null : plugin.GetTabControl();
            PluginStatus = plugin == null ? null : plugin.GetStatusControl();
            PluginForm = plugin == null ? null : plugin.GetPluginForm();

            tabControl.SelectedTabPage = (XtraTabPage)(plugin.GetTabControl() != null ? plugin.GetTabControl().Parent : PluginsController.DefaultPlugin.GetTabControl().Parent);
        }

        /// <summary>
        /// Set-only; bars are remerged only when the value actually changes.
        /// </summary>
        PluginTabControl PluginTabControl
        {
            set
            {
                if (value != pluginTabControl)
                {
                    pluginTabControl = value;
                    MergePluginBars();
                }
            }
        }

        /// <summary>
        /// Replacing the status control clears the bottom panel first, so at most one status
        /// control is shown; a null value leaves the panel empty.
        /// </summary>
        PluginStatusControl PluginStatus
        {
            get { return pluginStatus; }
            set
            {
                if (value != pluginStatus)
                {
                    pluginStatus = value;
                    plControls.Controls.Clear();

                    if (pluginStatus != null)
                    {
                        pluginStatus.Dock = DockStyle.Fill;
                        pluginStatus.Parent = plControls;
                        pluginStatus.ValidateForm(true);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to the side window; nothing is stored here.
        /// </summary>
        PluginForm PluginForm
        {
            set { CollectionsManager.SetPluginForm(value); }
        }

        /// <summary>
        /// The form always receives the message first. A broadcast then goes to each non-null
        /// receiver in turn, while the other known ids are unpacked here, with Data or Object cast
        /// to the type each handler expects. Subscribers are skipped when the message is one-level,
        /// or is marked single-handler and already handled.
        /// </summary>
        public void RaiseMessage(MessageInfo Message)
        {
            Messages.Forward(this, this, Message, 0);

            switch (Message.Id)
            {
                case MessageBroadcast:
                    if (null != PluginsController)
                        Messages.Forward(this, PluginsController, Message, 0);
                    if (null != Controller)
                        Messages.Forward(this, Controller, Message, 0);
                    if ((null != Controller) && (null != Controller.Options))
                        Messages.Forward(this, Controller.Options, Message, 0);
                    Messages.Forward(this, barController, Message, 0);
                    break;
                case MessageListChanged:
                    OnListChanged((ListChangedEventArgs)Message.Data);
                    break;
                case MessagePropertyChanged:
                    OnPropertyChanged((PropertyChangedEventArgs)Message.Data);
                    break;
                case MessageIndexCommand:
                    OnIndexCommand((IndexItem)Message.Object, Message.Command);
                    break;
            }

            if ((null != EventRaiseMessage) && !(Message.OneHandler && Message.Handled) && !Message.OneLevel)
                EventRaiseMessage(Message);
        }

        /// <summary>
        /// Drops a repeat of the same id within one second. A second call with that id 0.4 s later
        /// returns without an alert, while a different id, or the same one 1.2 s later, is shown.
        /// The caption defaults to a localized string.
        /// </summary>
        public void ShowMessage(string Id, string Caption = null)
        {
            if ((Id == alertId) && (alertTime > DateTime.Now.Subtract(TimeSpan.FromSeconds(1))))
                return;
            alertId = Id;
            alertTime = DateTime.Now;
            alertControl.Show(this, Caption ?? LocalizationHelper.L("Message", 0, 0), Id);
        }

        /// <summary>
        /// Looks up the location without creating it. If it is already open in the unselected
        /// panel, that panel is selected instead; otherwise the selected panel is pointed at it.
        /// Returns the location only when the selection really ended on it, and null otherwise.
        /// </summary>
        public OrgIndex FindLocation(ShellPathInfo Path)
        {
            OrgIndex location = Controller.ObjectFromPath(Path.LocationPath.ToShellPathInfo(), false);
            if ((null != location) && (location != orgLocationControl.SelectedLocation))
            {
                if ((orgLocationControl.SelectedPanel == OrgLocationPanel.Left) && (orgLocationControl.RightPanelLocation == location))
                    orgLocationControl.SelectedPanel = OrgLocationPanel.Right;
                else if ((orgLocationControl.SelectedPanel == OrgLocationPanel.Right) && (orgLocationControl.LeftPanelLocation == location))
                    orgLocationControl.SelectedPanel = OrgLocationPanel.Left;
                else
                    orgLocationControl.SelectedLocation = location;
            }
            return orgLocationControl.SelectedLocation == location ? location : null;
        }

        /// <summary>
        /// Only the parent of the first path picks the location, so paths in other folders cannot
        /// be selected. Matching compares each item's File with each path after both are cast to
        /// PathInfo.
        /// </summary>
        public void SelectPaths(ShellPathInfo[] Paths)
        {
            if ((null == Paths) || (Paths.Length == 0))
                return;
            OrgIndex location = FindLocation(Paths.First().ParentPath);
            if (location == null)
                return;
            PluginCollectionsTab tab = PluginsController.CollectionsPlugin.GetCollectionsTab();
            tab.Selection = location.Where(x => Paths.Any(y => ((PathInfo)x.File) == ((PathInfo)y))).ToArray();
        }

        /// <summary>
        /// Without Force only files go on, and only the .link extension, in any letter case, is
        /// handled. A missing parent index or item ends silently; a found item is selected through
        /// the controller.
        /// </summary>
        public void OpenPath(ShellPathInfo Path, bool Force = false)
        {
            if (!Force && !Path.IsFile)
                return;
            if (Path.Extension.ToLowerInvariant() != ".link")
                return;
            OrgIndex index = Controller.ObjectFromPath(Path.ParentPath, false);
            if (index == null)
                return;
            IndexItem indexItem = ((Index)index).FindItem(Path.Path);
            if (indexItem != null)
                Controller.Selection.Select(indexItem);
        }

        /// <summary>
        /// Right-aligned menu links, which are Links, Help and the main menu button, are collected
        /// before merging and moved back to the end afterwards, so they stay after the plugin's
        /// items.
        /// </summary>
        void MergePluginBars()
        {
            // Unmerging first removes the previous plugin's items, so switching plugins does not
            // stack their bars.
            barMenu.UnMerge();
            barShortcuts.UnMerge();

            List<BarItemLink> rightLinks = new List<BarItemLink>();
            List<BarItem> rightItems = new List<BarItem>();
            foreach (BarItemLink link in barMenu.ItemLinks)
            {
                if (link.Alignment == BarItemLinkAlignment.Right)
                {
                    rightLinks.Add(link);
                    rightItems.Add(link.Item);
                }
            }

            // pluginTabControl may be null when the plugin has no tab control; then no plugin
            // bars are merged.
            if ((null != pluginTabControl) && (null != pluginTabControl.PrimaryBar))
                barMenu.Merge(pluginTabControl.PrimaryBar);
            if ((null != pluginTabControl) && (null != pluginTabControl.SecondaryBar))
                barShortcuts.Merge(pluginTabControl.SecondaryBar);

            // Removing each link and adding its item again creates a new link at the end of the
            // bar.
            foreach (BarItemLink link in rightLinks)
                barMenu.ItemLinks.Remove(link);
            foreach (BarItem item in rightItems)
                barMenu.AddItem(item);
        }

        /// <summary>
        /// Puts each plugin that has a tab control on the next page by position, adding pages as
        /// needed and removing surplus pages from the end. For example, three such plugins and five
        /// pages fill pages 0 to 2 and remove page 4, then page 3. A control already on its page is
        /// neither reparented nor revalidated.
        /// </summary>
        void UpdateTabPages()
        {
            tabControl.SuspendLayout();
            int n = 0;
            foreach (Plugin i in PluginsController.Where(x => x.GetTabControl() != null))
            {
                if (n >= tabControl.TabPages.Count)
                    tabControl.TabPages.Add();
                XtraTabPage page = tabControl.TabPages[n];

                if (i.GetTabControl().Parent != page)
                {
                    i.GetTabControl().Parent = page;
                    i.GetTabControl().Dock = DockStyle.Fill;
                    i.GetTabControl().ValidateForm(true);
                }
                n++;
            }
            while (tabControl.TabPages.Count > n)
            {
                XtraTabPage xtraTabPage = tabControl.TabPages[tabControl.TabPages.Count - 1];
                // Controls are detached before removal so no plugin control stays parented to a
                // removed page.
                xtraTabPage.Controls.Clear();
                tabControl.TabPages.Remove(xtraTabPage);
            }
            tabControl.SelectedTabPageIndex = 0;
            tabControl.ResumeLayout();
        }

        /// <summary>
        /// Refreshes the collections status panel only when it is the status control on display and
        /// the item is its selected object or is inside a selected item sequence. Every other case
        /// is ignored, and Command is not used here.
        /// </summary>
        public void OnIndexCommand(IndexItem Item, int Command)
        {
            PluginCollectionsStatusPanel statusPanel = PluginsController.CollectionsPlugin.GetStatusPanel();
            if (PluginStatus != statusPanel)
                return;
            object selectedObject = statusPanel.SelectedObject;
            if (selectedObject != Item)
            {
                if (!(selectedObject is IEnumerable<IndexItem>))
                    return;
                if (!((IEnumerable<IndexItem>)selectedObject).Contains(Item))
                    return;
            }
            statusPanel.RefreshStatus();
        }

        /// <summary>
        /// Keeps the location selector in step with the controller's selected item; other property
        /// names are ignored.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs Args)
        {
            if (Args.PropertyName == "SelectedItem")
                orgLocationControl.SelectedLocation = Controller.SelectedItem;
        }

        /// <summary>
        /// Reselects after a list change. Nothing happens when the selected item's owner is the
        /// controller itself; otherwise the first item sharing its ParentID is selected if one
        /// exists. With no selection at all, the controller's first item is selected, which may be
        /// null.
        /// </summary>
        public void OnListChanged(ListChangedEventArgs Args)
        {
            Index selectedItem = Controller.SelectedItem;
            if (selectedItem != null)
            {
                if (selectedItem.Owner == Controller)
                    return;
                OrgIndex sibling = Controller.FirstOrDefault(x => x.ParentID == selectedItem.ParentID);
                if (sibling != null)
                    Controller.Select((Index)sibling);
                return;
            }
            Controller.Select((Index)Controller.FirstOrDefault());
        }

        /// <summary>
        /// Once the form is on screen, the side window is positioned and bars are remerged.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            UpdateWindowPosition();
            MergePluginBars();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Stacking the side window behind the form is handed to Defer instead of being done
            // inside the focus handler.
            Defer.BeginInvoke(new Action(PlaceSideWindowBehind));
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            Defer.BeginInvoke(new Action(PlaceSideWindowBehind));

            // Only the current plugin is told of activation.
            if (null != CurrentPlugin)
                CurrentPlugin.PropagateMessage(new MessageInfo(MessageActivated, 0, null, null, false, false));
        }

        /// <summary>
        /// Remembers sizes above 160 by 160. A resize leaving either side at 160 or less restores
        /// the remembered size, so 150 wide after 374 by 512 goes back to 374 by 512. The side
        /// window follows later through Defer.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if ((Width > 160) && (Height > 160))
                size = this.Size;
            else if ((size.Width > 160) && (size.Height > 160))
                this.Size = size;
            base.OnResize(e);
            Defer.BeginInvoke(new Action(UpdateWindowPosition));
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            UpdateWindowPosition();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (null != Controller.Notifier) {
            	Controller.Notifier.Dispose();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Exceptions from Activator are swallowed, so a failing tick does not reach the message
        /// loop and the timer keeps running.
        /// </summary>
        void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Controller != null)
                    Controller.Activator();
            }
            catch { }
        }

        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// A null location falls back to the controller's first item; plugins then get the location
        /// as the message object.
        /// </summary>
        void orgLocationControl_SelectedLocationChanged(OrgIndex Location)
        {
            if (null == Location)
                Location = (Index)Controller.FirstOrDefault();
            Controller.Select((Index)Location);
            PluginsController.PropagateMessage(new MessageInfo(MessageLocationChanged, 0, this, Location, false, false));
        }

        void orgLocationControl_LocationDataChanged()
        {
            Defer.Post(new Action(SaveLocationState), 354568);
        }

        /// <summary>
        /// Focuses the location selector before opening its popup.
        /// </summary>
        void Locations_ItemClick(object sender, ItemClickEventArgs e)
        {
            orgLocationControl.Select();
            orgLocationControl.ShowPopup();
        }

        void Collections_ItemClick(object sender, ItemClickEventArgs e)
        {
            CollectionsManager.Show();
            CollectionsManager.Focus();
        }

        void About_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AboutForm(this, Controller).ShowDialog(this);
        }

        void Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            WebLinkCollection.HelpInfo.ShowHelp(this, "weblinkcollection/Content/welcome.htm");
        }

        void Options_ItemClick(object sender, ItemClickEventArgs e)
        {
            new OptionsForm(Controller, "Профиль").ShowDialog(this);
        }

        void AppExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        void TabControl_TabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            SelectPlugin(PluginsController.FirstOrDefault(x => (x.GetTabControl() != null) && (x.GetTabControl().Parent == e.Page)));
        }

        /// <summary>
        /// Reuses an open link window only when it is visible; otherwise a new one is created with
        /// its tab selection reset.
        /// </summary>
        void Links_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm3 window = Controller.Forms.LinkWindows.GetOpenWindow();
            if ((null == window) || !window.Visible)
            {
                window = Controller.Forms.LinkWindows.CreateWindow();
                window.ResetTabSelection();
            }
            FormOperations.Execute(window, 1);
        }

        /// <summary>
        /// Toggles the Apps drop-down: it is hidden when shown, otherwise opened from the item's
        /// first link, so the item must be linked on a bar.
        /// </summary>
        void Browsers_ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupControlContainer popup = (PopupControlContainer)popupItem.DropDownControl;
            if (popup.Visible)
            {
                popup.HidePopup();
                return;
            }
            BarButtonItemLink barLink = (BarButtonItemLink)popupItem.Links[0];
            barLink.ShowPopup();
        }

        /// <summary>
        /// Places the side window right after this form in the z-order, keeping its position and
        /// size.
        /// </summary>
        void PlaceSideWindowBehind()
        {
            API.User32.SetWindowPos(CollectionsManager.Handle, this.Handle.ToInt32(), 0, 0, 0, 0, SwpNoSizeNoMoveNoActivate);
        }

        internal void OnPlaceholder()
        {
        }

        /// <summary>
        /// Moves the side window beside the form, then stacks the form after the side window, the
        /// reverse of PlaceSideWindowBehind.
        /// </summary>
        internal void ReapplyPosition()
        {
            UpdateWindowPosition();
            API.User32.SetWindowPos(this.Handle, CollectionsManager.Handle.ToInt32(), 0, 0, 0, 0, SwpNoSizeNoMoveNoActivate);
        }

        internal void RefreshLayout()
        {
            UpdateWindowPosition();
        }

        /// <summary>
        /// Same placement as UpdateWindowPosition, but guarded by updateStatusPos. The side window
        /// takes the form's right edge, top and height and keeps its own width: a form at left 100,
        /// width 374, top 50, height 512 puts it at x 474, y 50, height 512.
        /// </summary>
        public void UpdateWindowSize()
        {
            if (0 < this.updateStatusPos)
                return;

            if (null == CollectionsManager)
                return;

            this.updateStatusPos++;
            IntPtr handle = CollectionsManager.Handle;
            int insertAfter = this.Handle.ToInt32();
            API.User32.SetWindowPos(handle, insertAfter,
                Left + Width, Top, CollectionsManager.Width,
                Height, SwpNoZOrderNoActivate);
            this.updateStatusPos--;
        }

        /// <summary>
        /// Unguarded placement run on every move, resize and show; it does nothing before the side
        /// window exists.
        /// </summary>
        public void UpdateWindowPosition()
        {
            if (null != CollectionsManager)
                API.User32.SetWindowPos(CollectionsManager.Handle, this.Handle.ToInt32(),
                    Left + Width, Top, CollectionsManager.Width,
                    Height, SwpNoZOrderNoActivate);
        }

        /// <summary>
        /// Clears the field after disposing, so a repeat call, or Dispose later, does nothing more.
        /// </summary>
        void ReleaseSubscription()
        {
            if (null != subscription)
                subscription.Dispose();
            subscription = null;
        }

        void Main_SavePosition(string Position, string Settings)
        {
            Controller.Options.SetPosition(Position, Settings, null);
        }

        void SaveLocationState()
        {
            // Writes under the same id the constructor loads from, so the selector's state is
            // restored on the next start.
            orgLocationControl.SaveState(Controller.Vault, LocationStateId);
        }
    }
}
