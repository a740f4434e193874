/*
 * Shows the tab pages for the browser the user picks, on a DevExpress form with browser buttons, a
 * system-browser submenu and a tab control. SwitchBrowser picks a TabPageList type for the
 * browser. The PageList setter moves the change handler to the new list and queues SyncTabPages,
 * which copies that list into tabControl. The system browser lives in controller.tree; this form
 * mirrors it in the submenu glyph whenever the controller reports the property changed.
 * RaiseMessage moves editor focus between neighbouring links and passes messages on to
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Framework.WinForms;
using CALVETO.Localization;
using CALVETO.Organizer;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Extenders;
using WebLinkCollection;

namespace Localization
{
	internal sealed class MainForm2 : XtraForm, IComponentsPublisher, IMessages
	{
		private const int MoveToPreviousMessageId = 1598432010;
		private const int MoveToNextMessageId = 191899289;
		private const int PropertyChangedMessageId = 502260000;

		internal Controller controller;

		private TabPageList pageList;
		private TabPageList PageList
		{
			get { return pageList; }
			set
			{
				// Setting the same list again does nothing, so the handler is never attached
				// twice.
				if (value == pageList)
					return;

				var old = pageList;
				pageList = value;
				if (old != null)
					old.RemoveChangeHandler(new Action(this.SyncTabPages));
				if (pageList != null)
					pageList.AddChangeHandler(new Action(this.SyncTabPages));
				// Queues a sync even if the new list never raises a change, so the tabs always
				// catch up with a replaced list.
				Defer.Post(1, new Action(this.SyncTabPages), 141785217L, Defer.Priority.Normal);
			}
		}

		WebLinkCollection.TabPageView activePage;
		private TabPageView TabPageView
		{
			get { return activePage; }
			set
			{
				if (value == activePage)
					return;

				var old = activePage;
				activePage = value;

				// The old page is unsubscribed before the new one is subscribed, so this property
				// leaves only one page subscribed.
				if (old != null)
					ScrollHelper.Unsubscribe(old);

				if (activePage != null)
					ScrollHelper.Subscribe(activePage);
			}
		}

		Browsers.BrowsersEnum browser;
		internal Browsers.BrowsersEnum CurrentBrowser
		{
			get { return browser; }
		}

		internal void SwitchBrowser(Browsers.BrowsersEnum value)
		{
			if (value == browser)
				return;

			browser = value;
			// The enum's default value is treated as Internet Explorer.
			if (browser == default(Browsers.BrowsersEnum))
				browser = Browsers.BrowsersEnum.InternetExplorer;

			Action visible = null;
			// Exactly one of the four check buttons ends up pressed, matching the stored browser.
			visible = delegate
			{
				mItemInternetExplorer.Down = browser == Browsers.BrowsersEnum.InternetExplorer;
				mItemOpera.Down = browser == Browsers.BrowsersEnum.Opera;
				mItemFirefox.Down = browser == Browsers.BrowsersEnum.Firefox;
				mItemChrome.Down = browser == Browsers.BrowsersEnum.Chrome;
			};
			Defer.BeginInvoke(visible);

			// Opera gets a FolderWatcher, Firefox an AutoClearTabPageList and Chrome a
			// PageSettingsWatcher. Any case the first three conditions do not match gets an Html
			// list.
			if (CurrentBrowser == Browsers.BrowsersEnum.Opera && !(PageList is FolderWatcher))
				this.PageList = new FolderWatcher(this);
			else if (CurrentBrowser == Browsers.BrowsersEnum.Firefox && !(PageList is AutoClearTabPageList))
				this.PageList = new AutoClearTabPageList(this);
			else if (CurrentBrowser == Browsers.BrowsersEnum.Chrome && !(PageList is PageSettingsWatcher))
				this.PageList = new PageSettingsWatcher(this);
			else
				this.PageList = new Html(this);

			// The window title is the translated manager text with the chosen browser's title
			// filled into {0}.
			Text = Lucene.Net.Search.FilteredTermEnum.Translate(Constants.Manager + " - {0}", 111, 0, 535, 590).Fmt(Browsers.All[browser].Title);
		}

		Browsers.BrowsersEnum activeBrowser;
		internal Browsers.BrowsersEnum ActiveBrowser
		{
			get
			{
				// controller.tree holds the real value. Reading it also refreshes the cached field
				// and submenu glyph when they differ.
				var active = controller.tree.ActiveBrowser;
				if (activeBrowser != active)
					ActiveBrowser = active;
				return active;
			}
			set
			{
				if (value == activeBrowser)
					return;

				var i = Browsers.GetBrowser(value);
				mItemSystemBrowser.Glyph = i.Image24;
				// Stores the browser reported by the lookup rather than the value passed in.
				activeBrowser = i.Browser;
			}
		}

		public MainForm2(Controller controller)
		{
			this.controller = controller;
			this.InitializeComponent();
			Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 111, 911, 932);
			// Adds one submenu entry for each detected browser without a local profile. The Tag
			// keeps the enum value that bItemChooseBrowser_ItemClick writes back to the tree.
			foreach (var i in Browsers.Found)
			{
				var b = Browsers.GetBrowser(i);
				if (!b.LocalProfile)
				{
					var j = new BarButtonItem();
					j.Caption = Lucene.Net.Search.FilteredTermEnum.Translate(b.Title, 111, 0, 329, 272);
					j.Glyph = b.Image16;

					j.PaintStyle = BarItemPaintStyle.CaptionGlyph;
					j.ItemClick += new ItemClickEventHandler(bItemChooseBrowser_ItemClick);
					j.Tag = b.Browser;
					this.mItemSystemBrowser.ItemLinks.Add(j);
				}
			}
			mItemInternetExplorer.Visibility = Browsers.Found.Contains(Browsers.BrowsersEnum.InternetExplorer) ? BarItemVisibility.Always : BarItemVisibility.Never;
			mItemOpera.Visibility = Browsers.Found.Contains(Browsers.BrowsersEnum.Opera) ? BarItemVisibility.Always : BarItemVisibility.Never;
			// The Firefox button stays hidden even when Firefox is found.
			mItemFirefox.Visibility = BarItemVisibility.Never;
			mItemChrome.Visibility = Browsers.Found.Contains(Browsers.BrowsersEnum.Chrome) ? BarItemVisibility.Always : BarItemVisibility.Never;
			this.ActiveBrowser = controller.tree.ActiveBrowser;

			controller.aow.RegisterForm(this);

			// position
			persistentWindow.Attach(controller.tree.pk(persistentWindow.PositionId));
			// Window position changes are written into controller.tree under the name the
			// persistent window supplies.
			persistentWindow.SavePosition += delegate(string Name, string Value)
			{
				controller.tree.SetValue(Name, Value, null);
			};

			SwitchBrowser(Browsers.BrowsersEnum.InternetExplorer);

			((BaseDataList<OrgIndex>)controller).EventRaiseMessage += new Action<MessageInfo>(FormMain_EventRaiseMessage);
		}

		void FormMain_EventRaiseMessage(MessageInfo e)
		{
			// Only property-changed messages for ActiveBrowser are acted on; all others are
			// ignored here.
			if (e.Id == PropertyChangedMessageId)
			{
				var args = (PropertyChangedEventArgs)e.Data;
				if (args.PropertyName == "ActiveBrowser")
					this.ActiveBrowser = controller.tree.ActiveBrowser;
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			if (TabPageView != null)
				ScrollHelper.Subscribe(TabPageView);
		}

		private void SyncTabPages()
		{
			try
			{
				string selectedName = TabPageView == null ? null : TabPageView.Text;
				bool updating = false;
				int count = PageList.Count;
				for (int i = 0; i < count; i++)
				{
					// Walks the list by index. A tab that already matches stays; otherwise the
					// list item is inserted there. Tabs [A,B] against list [A,C,B]: index 1
					// inserts C, giving [A,C,B], and index 2 then matches B.
					if (i < tabControl.TabPages.Count && tabControl.TabPages[i] == PageList[i])
						continue;

					if (!updating)
					{
						updating = true;
						// BeginUpdate runs only on the first insertion, so a sync with no changes
						// never calls it.
						tabControl.BeginUpdate();
					}
					tabControl.TabPages.Insert(i, PageList[i]);
				}

				// Trims surplus tabs from the end after the insertions.
				while (tabControl.TabPages.Count > PageList.Count)
					tabControl.TabPages.RemoveAt(tabControl.TabPages.Count - 1);

				// Selection is restored by page text, not by reference, so a new page object with
				// the same title is reselected.
				if (selectedName != null)
					tabControl.SelectedTabPage = tabControl.TabPages.FirstOrDefault(p => p.Text == selectedName);

				// With no match, the first tab is selected.
				if (tabControl.SelectedTabPage == null && tabControl.TabPages.Count > 0)
					tabControl.SelectedTabPage = tabControl.TabPages[0];

				if (updating)
					tabControl.EndUpdate();
			}
			catch
			{
			}
		}

		private void bItemChooseBrowser_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only the tree is updated here. The submenu glyph follows through the
			// property-changed message.
			controller.tree.ActiveBrowser = (Browsers.BrowsersEnum)e.Item.Tag;
		}

		private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			try
			{
				// A page that is not a TabPageView makes the cast throw, and TabPageView keeps its
				// previous value.
				this.TabPageView = (WebLinkCollection.TabPageView)e.Page;
			}
			catch
			{
			}
		}

		private void butInternetExplorer_ItemClick(object sender, ItemClickEventArgs e)
		{
			SwitchBrowser(Browsers.BrowsersEnum.InternetExplorer);
		}

		private void butOpera_ItemClick(object sender, ItemClickEventArgs e)
		{
			SwitchBrowser(Browsers.BrowsersEnum.Opera);
		}

		private void butFireFox_ItemClick(object sender, ItemClickEventArgs e)
		{
			SwitchBrowser(Browsers.BrowsersEnum.Firefox);
		}

		private void butChrome_ItemClick(object sender, ItemClickEventArgs e)
		{
			SwitchBrowser(Browsers.BrowsersEnum.Chrome);
		}

		private void mItemInfo_ItemClick(object sender, ItemClickEventArgs e)
		{
			HelpInfo.ShowHelp(this, "browsers");
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Code generated by the Windows Form Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Detaches from the controller's message event so the controller no longer calls into
			// the disposed form.
			if (controller != null)
				((BaseDataList<OrgIndex>)controller).EventRaiseMessage -= new Action<MessageInfo>(this.FormMain_EventRaiseMessage);

			if (disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
			this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mainBar = new DevExpress.XtraBars.Bar();
			this.mItemInternetExplorer = new DevExpress.XtraBars.BarLargeButtonItem();
			this.mItemOpera = new DevExpress.XtraBars.BarLargeButtonItem();
			this.mItemFirefox = new DevExpress.XtraBars.BarLargeButtonItem();
			this.mItemChrome = new DevExpress.XtraBars.BarLargeButtonItem();
			this.mItemSystemBrowser = new DevExpress.XtraBars.BarSubItem();
			this.mItemInfo = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.tabControl = new WebLinkCollection.XXtraTabControl();
			this.persistentWindow = new CALVETO.PersistentWindow();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.SuspendLayout();
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController.LookAndFeel.SkinName = "Лето";
			this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
			// 
			// barManager1
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.mainBar});
			this.barManager.Controller = this.barAndDockingController;
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mItemInternetExplorer,
			this.mItemChrome,
			this.mItemFirefox,
			this.mItemSystemBrowser,
			this.mItemInfo,
			this.mItemOpera});
			this.barManager.MaxItemId = 7;
			// 
			// bar1
			// 
			this.mainBar.BarItemHorzIndent = 5;
			this.mainBar.BarName = "Custom 3";
			this.mainBar.DockCol = 0;
			this.mainBar.DockRow = 0;
			this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mItemInternetExplorer),
			new DevExpress.XtraBars.LinkPersistInfo(this.mItemOpera),
			new DevExpress.XtraBars.LinkPersistInfo(this.mItemFirefox),
			new DevExpress.XtraBars.LinkPersistInfo(this.mItemChrome),
			new DevExpress.XtraBars.LinkPersistInfo(this.mItemSystemBrowser),
			new DevExpress.XtraBars.LinkPersistInfo(this.mItemInfo)});
			this.mainBar.OptionsBar.AllowQuickCustomization = false;
			this.mainBar.OptionsBar.AllowRename = true;
			this.mainBar.OptionsBar.DisableCustomization = true;
			this.mainBar.OptionsBar.DrawDragBorder = false;
			this.mainBar.OptionsBar.UseWholeRow = true;
			this.mainBar.Text = "Custom 3";
			// 
			// butInternetExplorer
			// 
			this.mItemInternetExplorer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mItemInternetExplorer.Caption = "InternetExplorer";
			this.mItemInternetExplorer.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.mItemInternetExplorer.Down = true;
			this.mItemInternetExplorer.Glyph = global::WebLinkCollection.browsers_resources.internetexplorer_24x;
			this.mItemInternetExplorer.Id = 0;
			this.mItemInternetExplorer.Name = "butInternetExplorer";
			this.mItemInternetExplorer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.mItemInternetExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butInternetExplorer_ItemClick);
			// 
			// butOpera
			// 
			this.mItemOpera.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mItemOpera.Caption = "Opera";
			this.mItemOpera.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.mItemOpera.Id = 5;
			this.mItemOpera.LargeGlyph = global::WebLinkCollection.browsers_resources.opera_24x;
			this.mItemOpera.Name = "butOpera";
			this.mItemOpera.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mItemOpera.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butOpera_ItemClick);
			// 
			// butFireFox
			// 
			this.mItemFirefox.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mItemFirefox.Caption = "Firefox";
			this.mItemFirefox.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.mItemFirefox.Glyph = global::WebLinkCollection.browsers_resources.firefox_24x;
			this.mItemFirefox.Id = 2;
			this.mItemFirefox.Name = "butFireFox";
			this.mItemFirefox.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.mItemFirefox.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mItemFirefox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butFireFox_ItemClick);
			// 
			// barButtonItem1
			// 
			this.mItemChrome.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mItemChrome.Caption = "Chrome";
			this.mItemChrome.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.mItemChrome.Glyph = global::WebLinkCollection.browsers_resources.chrome_24x;
			this.mItemChrome.Id = 1;
			this.mItemChrome.Name = "barButtonItem1";
			this.mItemChrome.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.mItemChrome.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mItemChrome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butChrome_ItemClick);
			// 
			// butChooseBrowser
			// 
			this.mItemSystemBrowser.ItemLinkAlignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.mItemSystemBrowser.Caption = "Явно";
			this.mItemSystemBrowser.Glyph = global::WebLinkCollection.browsers_resources.system_24x;
			this.mItemSystemBrowser.Hint = "Браузер по умолчанию";
			this.mItemSystemBrowser.Id = 3;
			this.mItemSystemBrowser.Name = "butChooseBrowser";
			this.mItemSystemBrowser.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barLargeButtonItem2
			// 
			this.mItemInfo.Caption = "Порядок назначения браузеров";
			this.mItemInfo.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.mItemInfo.Id = 4;
			this.mItemInfo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			this.mItemInfo.LargeGlyph = global::WebLinkCollection.dialog_resources.help;
			this.mItemInfo.Name = "barLargeButtonItem2";
			this.mItemInfo.ShowCaptionOnBar = false;
			this.mItemInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mItemInfo_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(810, 44);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 516);
			this.barDockControlBottom.Size = new System.Drawing.Size(810, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 44);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 472);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(810, 44);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 472);
			// 
			// xtraTabControl2
			// 
			this.tabControl.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.tabControl.Appearance.Options.UseBackColor = true;
			this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
			this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
			this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
			this.tabControl.Location = new System.Drawing.Point(0, 44);
			this.tabControl.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl.MinimumSize = new System.Drawing.Size(200, 0);
			this.tabControl.Name = "mTabPanel";
			this.tabControl.Size = new System.Drawing.Size(810, 472);
			this.tabControl.TabIndex = 4;
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// xPersistentWindow1
			// 
			this.persistentWindow.SizeOnlyMode = false;
			this.persistentWindow.Window = this;
			this.persistentWindow.WindowId = "7c4cf965-580b-41e7-a4c3-c9bc3ae7c05a";
			// 
			// FormMain
			// 
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(810, 516);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMain";
			this.Text = "Ежедневник всего";
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region IMessages Members

		public void RaiseMessage(MessageInfo message)
		{
			switch (message.Id)
			{
				// A move-to-previous request is marked handled even when no move happens. Focus
				// goes to the start of the previous link's editor.
				case MoveToPreviousMessageId:
					{
						message.Handled = true;
						var m = (PageEditorForm)message.Object;
						var display = m.CurrentLink;
						if (display != null)
						{
							var page = display.PageItem;
							if (page != null)
							{
								var to = page.IndexOf(display);
								if (to > 0)
								{
									var target = (PageEditorForm)page[to - 1].Tag;
									if (target != null)
										target.FocusContentAtStart(m);
								}
							}
						}
						break;
					}
				// A move-to-next request is marked handled only when a next link exists. With
				// three links and the current one at index 2, the check 2 < 2 fails, so the
				// message stays unhandled.
				case MoveToNextMessageId:
					{
						var m = (PageEditorForm)message.Object;
						var display = m.CurrentLink;
						if (display != null)
						{
							var page = display.PageItem;
							if (page != null)
							{
								var to = page.IndexOf(display);
								if (to < page.Count - 1)
								{
									// The neighbouring link's Tag holds its editor, which takes
									// focus at the caret relative to the current editor.
									var target = (PageEditorForm)page[to + 1].Tag;
									if (target != null)
										target.FocusContentAtCaret(m);
									message.Handled = true;
								}
							}
						}

						break;
					}
			}

			if (EventRaiseMessage != null)
			{
				// Forwarding stops when the message allows one handler and has already been
				// handled, or when it is limited to one level.
				if (message.OneHandler && message.Handled)
					return;
				if (message.OneLevel)
					return;
				EventRaiseMessage(message);
			}
		}

		public event Action<MessageInfo> EventRaiseMessage;

		#endregion
		#region IComponentsPublisher Members

		public System.ComponentModel.ComponentCollection Components
		{
			get
			{
				// Creates the container on first use, so callers always get a collection.
				if (this.components == null)
					this.components = new System.ComponentModel.Container();
				return this.components.Components;
			}
		}

		#endregion

		private BarAndDockingController barAndDockingController;
		private BarManager barManager;
		private Bar mainBar;
		private BarLargeButtonItem mItemInternetExplorer;
		private BarLargeButtonItem mItemChrome;
		private BarLargeButtonItem mItemFirefox;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		internal XXtraTabControl tabControl;
		private PersistentWindow persistentWindow;
		private BarSubItem mItemSystemBrowser;
		private BarLargeButtonItem mItemInfo;
		private BarLargeButtonItem mItemOpera;
	}
}
