#pragma warning disable 109
namespace WebLinkCollection
{
	partial class BookmarksVirtualCollection
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(controller != null)
				controller.EventRaiseMessage -= OnRaiseMessage;

			if(disposing)
			{
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(BookmarksVirtualCollection));
			barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(components);
			barManager1 = new DevExpress.XtraBars.BarManager(components);
			bar1 = new DevExpress.XtraBars.Bar();
			barLargeButtonItemSeparateTab = new DevExpress.XtraBars.BarLargeButtonItem();
			barLargeButtonItemChrome = new DevExpress.XtraBars.BarLargeButtonItem();
			barLargeButtonItemOpera = new DevExpress.XtraBars.BarLargeButtonItem();
			barLargeButtonItemFirefox = new DevExpress.XtraBars.BarLargeButtonItem();
			barSubItemFind = new DevExpress.XtraBars.BarSubItem();
			barLargeButtonItemHelp = new DevExpress.XtraBars.BarLargeButtonItem();
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			xtraTabControl = new XXtraTabControl();
			persistentWindow1 = new CALVETO.PersistentWindow();
			((System.ComponentModel.ISupportInitialize)barAndDockingController1).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
			((System.ComponentModel.ISupportInitialize)xtraTabControl).BeginInit();
			SuspendLayout();
			// 
			// barAndDockingController1
			// 
			barAndDockingController1.LookAndFeel.SkinName = "Office 2010 Blue";
			barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
			barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			// 
			// barManager1
			// 
			barManager1.AllowCustomization = false;
			barManager1.AllowMoveBarOnToolbar = false;
			barManager1.AllowQuickCustomization = false;
			barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
			barManager1.Controller = barAndDockingController1;
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.Form = this;
			barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				barLargeButtonItemSeparateTab,
				barLargeButtonItemChrome,
				barLargeButtonItemFirefox,
				barSubItemFind,
				barLargeButtonItemHelp,
				barLargeButtonItemOpera
			});
			barManager1.MaxItemId = 7;
			// 
			// bar1
			// 
			bar1.BarItemHorzIndent = 5;
			bar1.BarName = "Tools";
			bar1.DockCol = 0;
			bar1.DockRow = 0;
			bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemSeparateTab),
				new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemOpera),
				new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemFirefox),
				new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemChrome),
				new DevExpress.XtraBars.LinkPersistInfo(barSubItemFind),
				new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemHelp)
			});
			bar1.OptionsBar.AllowQuickCustomization = false;
			bar1.OptionsBar.DisableClose = true;
			bar1.OptionsBar.DisableCustomization = true;
			bar1.OptionsBar.DrawDragBorder = false;
			bar1.OptionsBar.UseWholeRow = true;
			bar1.Text = "Tools";
			// 
			// barLargeButtonItemSeparateTab
			// 
			barLargeButtonItemSeparateTab.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			barLargeButtonItemSeparateTab.Caption = "Internet Explorer";
			barLargeButtonItemSeparateTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			barLargeButtonItemSeparateTab.Down = true;
			barLargeButtonItemSeparateTab.Glyph = Properties.Resources.InternetExplorer;
			barLargeButtonItemSeparateTab.Id = 0;
			barLargeButtonItemSeparateTab.Name = "barLargeButtonItemSeparateTab";
			barLargeButtonItemSeparateTab.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			barLargeButtonItemSeparateTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnIeClick);
			// 
			// barLargeButtonItemChrome
			// 
			barLargeButtonItemChrome.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			barLargeButtonItemChrome.Caption = "Chrome";
			barLargeButtonItemChrome.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			barLargeButtonItemChrome.Glyph = Properties.Resources.Chrome;
			barLargeButtonItemChrome.Id = 1;
			barLargeButtonItemChrome.Name = "barLargeButtonItemChrome";
			barLargeButtonItemChrome.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			barLargeButtonItemChrome.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barLargeButtonItemChrome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnChromeClick);
			// 
			// barLargeButtonItemOpera
			// 
			barLargeButtonItemOpera.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			barLargeButtonItemOpera.Caption = "Opera";
			barLargeButtonItemOpera.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			barLargeButtonItemOpera.Id = 5;
			barLargeButtonItemOpera.LargeGlyph = Properties.Resources.Opera;
			barLargeButtonItemOpera.Name = "barLargeButtonItemOpera";
			barLargeButtonItemOpera.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barLargeButtonItemOpera.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnOperaClick);
			// 
			// barLargeButtonItemFirefox
			// 
			barLargeButtonItemFirefox.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			barLargeButtonItemFirefox.Caption = "Firefox";
			barLargeButtonItemFirefox.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			barLargeButtonItemFirefox.Glyph = Properties.Resources.Firefox;
			barLargeButtonItemFirefox.Id = 2;
			barLargeButtonItemFirefox.Name = "barLargeButtonItemFirefox";
			barLargeButtonItemFirefox.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			barLargeButtonItemFirefox.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barLargeButtonItemFirefox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnFirefoxClick);
			// 
			// barSubItemFind
			// 
			barSubItemFind.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			barSubItemFind.Caption = "Search";
			barSubItemFind.Glyph = Properties.Resources.Find;
			barSubItemFind.Hint = "Choose the browser used for searching";
			barSubItemFind.Id = 3;
			barSubItemFind.Name = "barSubItemFind";
			barSubItemFind.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barLargeButtonItemHelp
			// 
			barLargeButtonItemHelp.Caption = "Help";
			barLargeButtonItemHelp.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			barLargeButtonItemHelp.Id = 4;
			barLargeButtonItemHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			barLargeButtonItemHelp.LargeGlyph = dialog_resources.help;
			barLargeButtonItemHelp.Name = "barLargeButtonItemHelp";
			barLargeButtonItemHelp.ShowCaptionOnBar = false;
			barLargeButtonItemHelp.ItemClick += OnHelpClick;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Size = new System.Drawing.Size(810, 44);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 516);
			barDockControlBottom.Size = new System.Drawing.Size(810, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 44);
			barDockControlLeft.Size = new System.Drawing.Size(0, 472);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(810, 44);
			barDockControlRight.Size = new System.Drawing.Size(0, 472);
			// 
			// xtraTabControl
			// 
			xtraTabControl.Appearance.BackColor = System.Drawing.SystemColors.Window;
			xtraTabControl.Appearance.Options.UseBackColor = true;
			xtraTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			xtraTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			xtraTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
			xtraTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
			xtraTabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
			xtraTabControl.Location = new System.Drawing.Point(0, 44);
			xtraTabControl.Margin = new System.Windows.Forms.Padding(0);
			xtraTabControl.MinimumSize = new System.Drawing.Size(200, 0);
			xtraTabControl.Name = "xtraTabControl";
			xtraTabControl.Size = new System.Drawing.Size(810, 472);
			xtraTabControl.TabIndex = 4;
			xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(XtraTabControlSelectedPageChanged);
			// 
			// persistentWindow1
			// 
			persistentWindow1.SizeOnlyMode = false;
			persistentWindow1.Window = this;
			persistentWindow1.WindowId = "BookmarksVirtualCollection";
			// 
			// BookmarksVirtualCollection
			// 
			Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			Appearance.Options.UseFont = true;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(810, 516);
			Controls.Add(xtraTabControl);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "BookmarksVirtualCollection";
			Text = "Virtual Collection";
			((System.ComponentModel.ISupportInitialize)barAndDockingController1).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
			((System.ComponentModel.ISupportInitialize)xtraTabControl).EndInit();
			ResumeLayout(false);
		}

		private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSeparateTab;
		private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemChrome;
		private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemFirefox;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		internal XXtraTabControl xtraTabControl;
		private CALVETO.PersistentWindow persistentWindow1;
		private DevExpress.XtraBars.BarSubItem barSubItemFind;
		private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemHelp;
		private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemOpera;
		private System.Action<CALVETO.Framework.MessageInfo> onRaiseMessage;
	}
}
