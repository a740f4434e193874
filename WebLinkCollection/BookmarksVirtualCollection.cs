/*
 * Shows one browser's bookmarks as tab pages and lets the toolbar switch browsers. Setting
 * BrowserAdapter chooses an adapter class and hands it to BookmarkAdapter, which moves the
 * DataUpdate subscription and schedules UpdateTabPages to sync the tab control with the adapter's
 * pages. Picking a tab sets TabPageView, which moves the scroll-helper subscription to that page.
 * RaiseMessage moves keyboard focus between neighbouring BookmarksBoxView controls and then passes
 * messages on to this form's own subscribers. The search browser follows the controller settings
 * through BrowserSelected and OnRaiseMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace WebLinkCollection
{
	public partial class BookmarksVirtualCollection : XtraForm, CALVETO.Localization.IComponentsPublisher, CALVETO.Framework.IMessages
	{
		internal Controller controller;
		BookmarksAdapter BookmarkAdapter
		{
			get { return bookmarkAdapter; }
			set
			{
				// Returning early on the same adapter keeps DataUpdate from being subscribed twice
				// and skips a needless page refresh.
				if (value == bookmarkAdapter)
					return;
				if (bookmarkAdapter != null)
					bookmarkAdapter.DataUpdate -= UpdateTabPages;
				bookmarkAdapter = value;
				if (bookmarkAdapter != null)
					bookmarkAdapter.DataUpdate += UpdateTabPages;
				// UpdateTabPages is queued rather than called, so the new adapter's pages are
				// built after the current call returns.
				CALVETO.Defer.Post(1, UpdateTabPages, 141785217L, CALVETO.Defer.Priority.Normal);
			}
		}
		BookmarksAdapter bookmarkAdapter;

		public new System.ComponentModel.ComponentCollection Components
		{
			get
			{
				// The container is created lazily, so callers never get null, even after Dispose
				// has left it unset.
				if (components == null)
					components = new System.ComponentModel.Container();
				return components.Components;
			}
		}

		public event Action<CALVETO.Framework.MessageInfo> EventRaiseMessage
		{
			add { onRaiseMessage = (Action<CALVETO.Framework.MessageInfo>)Delegate.Combine(onRaiseMessage, value); }
			remove { onRaiseMessage = (Action<CALVETO.Framework.MessageInfo>)Delegate.Remove(onRaiseMessage, value); }
		}

		public void RaiseMessage(CALVETO.Framework.MessageInfo info)
		{
			switch (info.Id)
			{
			// This message is marked handled at once. Focus goes to the previous sibling only when
			// there is one: a view at index 0 changes nothing.
			case 1598432010:
				{
					info.Handled = true;
					var view = (BookmarksBoxView)info.Object;
					var item = view;
					if (item != null)
					{
						var page = view.Parent == null ? null : view.Parent.Controls;
						if (page != null)
						{
							int index = page.IndexOf(item);
							if (index > 0)
							{
								var previous = page[index - 1] as BookmarksBoxView;
								if (previous != null)
									previous.ReceiveFocusOnFirstLineKeyUp(view);
							}
						}
					}
				}
				break;
			case 191899289:
				{
					var view = (BookmarksBoxView)info.Object;
					var item = view;
					if (item != null)
					{
						var page = view.Parent == null ? null : view.Parent.Controls;
						if (page != null)
						{
							int index = page.IndexOf(item);
							// The message is marked handled only when a next sibling exists. For
							// the last view, index equals Count - 1, so the message stays
							// unhandled and goes on to subscribers.
							if (index < page.Count - 1)
							{
								var next = page[index + 1] as BookmarksBoxView;
								if (next != null)
									next.ReceiveFocusOnLastLineKeyDown(view);
								info.Handled = true;
							}
						}
					}
				}
				break;
			}

			// Forwarding is skipped when the message wants one handler and already has one, or
			// when it must stay at this level.
			if (onRaiseMessage != null && !(info.OneHandler && info.Handled) && !info.OneLevel)
				onRaiseMessage(info);
		}

		TabPageView TabPageView
		{
			get { return tabPageView; }
			set
			{
				if (value == tabPageView)
					return;
				// Only the page being shown stays subscribed to the scroll helper.
				if (tabPageView != null)
					CALVETO.Framework.WinForms.ScrollHelper.Unsubscribe(tabPageView);
				tabPageView = value;
				if (tabPageView != null)
					CALVETO.Framework.WinForms.ScrollHelper.Subscribe(tabPageView, null, false, IntPtr.Zero);
			}
		}
		TabPageView tabPageView;

		internal Browsers.BrowsersEnum BrowserAdapter
		{
			get { return browserAdapter; }
			set
			{
				if (value == browserAdapter)
					return;

				browserAdapter = value;
				// None is treated as Internet Explorer, so the window title and adapter choice
				// always have a real browser.
				if (browserAdapter == Browsers.BrowsersEnum.None)
					browserAdapter = Browsers.BrowsersEnum.InternetExplorer;
				// Button states are updated through a queued call rather than inside this setter.
				CALVETO.Defer.BeginInvoke(new Action(UpdateBrowserButtons));
				if (BrowserAdapter == Browsers.BrowsersEnum.Opera && !(BookmarkAdapter is BookmarksAdapterOpera))
					BookmarkAdapter = new BookmarksAdapterOpera(this);
				else if (BrowserAdapter == Browsers.BrowsersEnum.Firefox && !(BookmarkAdapter is BookmarksAdapterFirefox))
					BookmarkAdapter = new BookmarksAdapterFirefox(this);
				else if (BrowserAdapter == Browsers.BrowsersEnum.Chrome && !(BookmarkAdapter is BookmarksAdapterChrome))
					BookmarkAdapter = new BookmarksAdapterChrome(this);
				else
					BookmarkAdapter = new BookmarksAdapterIE(this);
				Text = Extenders.TextHelper.Fmt("Virtual Collection ({0})".TextNoShortcut(), Browsers.All[browserAdapter].Title);
			}
		}
		Browsers.BrowsersEnum browserAdapter;

		internal Browsers.BrowsersEnum BrowserSelected
		{
			get
			{
				// Reading the setting also updates activeBrowser and the search glyph when they
				// lag behind it.
				var autoBrowser = controller.GetSettings().Browser;
				if (activeBrowser != autoBrowser)
					BrowserSelected = autoBrowser;
				return autoBrowser;
			}
			set
			{
				if (value == activeBrowser)
					return;

				var item = Browsers.GetBrowser(value);
				barSubItemFind.Glyph = item.Image24;
				// The value stored is the browser reported by GetBrowser.
				activeBrowser = item.Browser;
			}
		}
		Browsers.BrowsersEnum activeBrowser;

		private void OnRaiseMessage(CALVETO.Framework.MessageInfo info)
		{
			switch (info.Id)
			{
			case 502260000: // Customized Browser
				var a1 = (PropertyChangedEventArgs)info.Data;
				if (a1.PropertyName == "CustomizedBrowserId")
					BrowserSelected = controller.GetSettings().Browser;
				break;
			}
		}

		void UpdateTabPages()
		{
			try
			{
				string selectedText = TabPageView == null ? null : TabPageView.Text;
				bool updating = false;
				// Each page that does not match by reference is inserted at its index, and extra
				// pages are then removed from the end. Example: tabs [A, B] and adapter [A, C]: at
				// i = 1, B differs, so C is inserted, giving [A, C, B], and the loop below trims
				// this to [A, C].
				int count = BookmarkAdapter.Count;
				for (int i = 0; i < count; i++)
				{
					if (i < xtraTabControl.TabPages.Count && xtraTabControl.TabPages[i] == BookmarkAdapter[i])
						continue;
					if (!updating)
					{
						updating = true;
						xtraTabControl.BeginUpdate();
					}
					xtraTabControl.TabPages.Insert(i, BookmarkAdapter[i]);
				}
				while (xtraTabControl.TabPages.Count > BookmarkAdapter.Count)
					xtraTabControl.TabPages.RemoveAt(xtraTabControl.TabPages.Count - 1);
				// The selection is restored by page text. If no page has that text, selection
				// falls back to the first page.
				if (selectedText != null)
					xtraTabControl.SelectedTabPage = (TabPageView)((IEnumerable<XtraTabPage>)xtraTabControl.TabPages).FirstOrDefault(page => page.Text == selectedText);
				if (xtraTabControl.SelectedTabPage == null && xtraTabControl.TabPages.Count > 0)
					xtraTabControl.SelectedTabPage = xtraTabControl.TabPages[0];
				// EndUpdate runs only when BeginUpdate was called, so the two calls stay paired.
				if (updating)
					xtraTabControl.EndUpdate();
			}
			catch { }
		}

		/// <summary>
		/// The controller the window works for.
		/// </summary>
		internal Controller Host
		{
			get { return controller; }
		}

		public BookmarksVirtualCollection(Controller controller)
		{
			this.controller = controller;
			InitializeComponent();

			CALVETO.Localization.LocalizationHelper.TranslateForm(this, 111);
			// Each found browser without a local profile gets an entry in the search submenu. The
			// Tag holds its enum value for OnBrowserClick.
			foreach (var browser in Browsers.Found)
			{
				var item = Browsers.GetBrowser(browser);
				if (!item.LocalProfile)
				{
					var command = new BarButtonItem { Caption = item.Title.TextNoShortcut(), Glyph = item.Image16, PaintStyle = BarItemPaintStyle.CaptionGlyph, Tag = item.Browser };
					command.ItemClick += OnBrowserClick;
					barSubItemFind.AddItem(command);
				}
			}

			barLargeButtonItemSeparateTab.Visibility = Browsers.Found.Contains(Browsers.BrowsersEnum.InternetExplorer) ? BarItemVisibility.Always : BarItemVisibility.Never;
			barLargeButtonItemOpera.Visibility = Browsers.Found.Contains(Browsers.BrowsersEnum.Opera) ? BarItemVisibility.Always : BarItemVisibility.Never;
			// The Firefox button stays hidden whichever browsers are found.
			barLargeButtonItemFirefox.Visibility = BarItemVisibility.Never;
			barLargeButtonItemChrome.Visibility = Browsers.Found.Contains(Browsers.BrowsersEnum.Chrome) ? BarItemVisibility.Always : BarItemVisibility.Never;

			BrowserSelected = controller.GetSettings().Browser;

			controller.Forms.RegisterForm(this);
			persistentWindow1.Attach(controller.GetSettings().GetSetting(persistentWindow1.PositionId));
			persistentWindow1.SavePosition += PersistentWindow1SavePosition;
			// Setting this property creates the adapter and its pages, unless the field already
			// holds Internet Explorer.
			BrowserAdapter = Browsers.BrowsersEnum.InternetExplorer;
			controller.EventRaiseMessage += OnRaiseMessage;
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			// The scroll helper is subscribed again each time the form is activated.
			if (TabPageView != null)
				CALVETO.Framework.WinForms.ScrollHelper.Subscribe(TabPageView, null, false, IntPtr.Zero);
		}

		void OnBrowserClick(object sender, ItemClickEventArgs e)
		{
			// Only the setting is written here. The search glyph changes when BrowserSelected
			// picks up the new value.
			controller.GetSettings().Browser = (Browsers.BrowsersEnum)((BarButtonItem)e.Item).Tag;
		}

		void XtraTabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// A page that is not a TabPageView makes the cast throw. The exception is caught, so
			// TabPageView keeps its previous value.
			try { TabPageView = (TabPageView)e.Page; }
			catch { }
		}

		void OnIeClick(object sender, ItemClickEventArgs e) { BrowserAdapter = Browsers.BrowsersEnum.InternetExplorer; }

		void OnOperaClick(object sender, ItemClickEventArgs e)
		{
			BrowserAdapter = Browsers.BrowsersEnum.Opera;
		}

		void OnFirefoxClick(object sender, ItemClickEventArgs e)
		{
			BrowserAdapter = Browsers.BrowsersEnum.Firefox;
		}

		void OnChromeClick(object sender, ItemClickEventArgs e)
		{
			BrowserAdapter = Browsers.BrowsersEnum.Chrome;
		}

		void OnHelpClick(object sender, ItemClickEventArgs e)
		{
			HelpInfo.ShowHelp(this, "bookmarks_virtual_collection.htm");
		}

		void UpdateBrowserButtons()
		{
			// Exactly one button is down, the one matching the current adapter browser.
			barLargeButtonItemSeparateTab.Down = (browserAdapter == Browsers.BrowsersEnum.InternetExplorer);
			barLargeButtonItemOpera.Down = (browserAdapter == Browsers.BrowsersEnum.Opera);
			barLargeButtonItemFirefox.Down = (browserAdapter == Browsers.BrowsersEnum.Firefox);
			barLargeButtonItemChrome.Down = (browserAdapter == Browsers.BrowsersEnum.Chrome);
		}

		void PersistentWindow1SavePosition(string state, string id)
		{
			// Stores the window state under the id supplied by the position tracker.
			controller.GetSettings().SetSetting(state, id, null);
		}
	}
}
