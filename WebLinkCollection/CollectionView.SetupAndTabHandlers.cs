/*
 * Hosts open collections as tabs of xtraTabControl1 and their page views as tabs of documentsTab,
 * with menus, focus handling and collection commands. The constructor builds the browser menus,
 * applies the settings, then subscribes to the deferred timer, controller messages and history
 * requests before registering the form and restoring its position. Most menu handlers only pass
 * the real handler to CALVETO.Defer.BeginInvoke instead of running it at once. The flag sl carries
 * the focus state from PageTabChanging to PageTabChanged. Closing the form closes every open
 * collection first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using API;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using CALVETO.Organizer;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using CALVETO.Framework.WinForms;


namespace WebLinkCollection {


	public partial class CollectionView : DevExpress.XtraEditors.XtraForm, IComponentsPublisher, IMessages {

		/// <summary>
		/// Win32 call that fills a LASTINPUTINFO; lastInput has its cbSize preset for it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
		private static extern bool GetLastInputInfo(out LASTINPUTINFO plii);

		/// <summary>
		/// Walks only the direct child controls of each documentsTab page: a PageEditorForm with
		/// pendingUpdate gets its substitutions applied, and a dockableView marked contentDirty has
		/// its data written.
		/// </summary>
		public void InputIdle() {
			foreach (DevExpress.XtraTab.XtraTabPage page in this.documentsTab.TabPages) {
				foreach (object view in page.Controls) {
					Localization.PageEditorForm linkView = view as Localization.PageEditorForm;
					if (linkView != null) {
						if (linkView.pendingUpdate) {
							linkView.ApplySubstitutions();
						}
						if (linkView.dockableView != null) {
							if (linkView.dockableView.contentDirty) {
								linkView.dockableView.WriteData();
							}
						}
					}
				}
			}
		}

		private void NoOperation() {
		}

		/// <summary>
		/// Only message id 502260000 is handled, and its Data is cast directly to
		/// PropertyChangedEventArgs, so any other payload type under that id throws
		/// InvalidCastException.
		/// </summary>
		private void Controller_RaiseMessage(MessageInfo message) {
			if (message.Id == 502260000) {
				System.ComponentModel.PropertyChangedEventArgs e = (System.ComponentModel.PropertyChangedEventArgs)message.Data;
				if (e.PropertyName == "WebListCollection") {
					// Re-reads the UI state so the window follows a change of the settings (the
					// editor font) made elsewhere.
					ChangeSetup(crController.GetSettings());
				}
			}
		}


		/// <summary>
		/// Collections currently open in this window; when it drops to zero, the close handlers
		/// close the form.
		/// </summary>
		private readonly List<IndexItem> openCollections = new List<IndexItem>();
		private readonly Dictionary<string, string> captions = new Dictionary<string, string>();

		private TimeSpan idleInterval = TimeSpan.FromMinutes(10);
		/// <summary>
		/// GetLastInputInfo requires cbSize to equal the structure size, so it is set once here.
		/// </summary>
		private LASTINPUTINFO lastInput = new LASTINPUTINFO() { cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(LASTINPUTINFO)) };
		private bool firstActivation = true;


		/// <summary>
		/// InitializeComponent must run before the loops because they add items to popupMenu3 and
		/// popupMenu4, which it creates; SuspendLayout and ResumeLayout bracket the whole setup.
		/// </summary>
		public CollectionView(Controller controller)
		{
			this.wbForm = controller.GetMainForm();
			this.crController = controller;

			SuspendLayout();
			InitializeComponent();

			// OpenIn Browser
			foreach (Browsers.BrowsersEnum en in Browsers.Found) {
				Browsers.BrowserItem browser = Browsers.GetBrowser(en);
				if (!browser.LocalProfile) {
					BarButtonItem item = new BarButtonItem();
					item.Caption = browser.Title;
					item.Glyph = browser.Image24;
					item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
					item.ItemClick += ((DevExpress.XtraBars.ItemClickEventHandler)(this.OpenInBrowser_ItemClick));
					item.Tag = browser.Browser;
					popupMenu3.ItemLinks.Add(item);
				}
			}
			// Union puts the enum's default value first and drops duplicates, then Except removes
			// System; if Found is {System, X} and the default is neither, the menu lists default
			// then X. Here the tag is the enum value itself.
			foreach (Browsers.BrowsersEnum en in (new Browsers.BrowsersEnum[] { default(Browsers.BrowsersEnum) }).Union(Browsers.Found).Except(new Browsers.BrowsersEnum[] { Browsers.BrowsersEnum.System })) {
				Browsers.BrowserItem browser = Browsers.All[en];
				BarButtonItem item = new BarButtonItem();
				item.Caption = browser.Title;
				item.Glyph = browser.Image16;
				item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
				item.ItemClick += ((DevExpress.XtraBars.ItemClickEventHandler)(this.DefaultBrowser_ItemClick));
				item.Tag = en;
				popupMenu4.ItemLinks.Add(item);
			}
			// Applies the settings once at startup; Controller_RaiseMessage applies them again
			// when they change.
			ChangeSetup(crController.GetSettings());


			CALVETO.Defer.Timer += new Action(Activator);

			((BaseDataList<OrgIndex>)this.crController).EventRaiseMessage += new Action<MessageInfo>(Controller_RaiseMessage);
			this.m_ControlPanel.HistoryRequest += new Func<string, SerializableList<string>>(ForceHistory);

			m_FindToolbar.searchHost = this;
			this.ResumeLayout();


			this.crController.Forms.RegisterForm(this);

			// Restores the saved position from the setting named by PositionId; SavePosition
			// writes it back through PersistentWindow_SavePosition.
			_persistentWindow.Attach(crController.GetSettings().GetSetting(_persistentWindow.PositionId));
			_persistentWindow.SavePosition += new PersistentWindow.Action<string, string>(PersistentWindow_SavePosition);
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			((BaseDataList<OrgIndex>)this.crController).RaiseMessage(new MessageInfo(EventID_VisibleChanged, 0, this, e, false, false));
		}

		/// <summary>
		/// Records this form as SelectedForm and subscribes the current page view, if any, to
		/// ScrollHelper with no callback.
		/// </summary>
		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
			SelectedForm = this;
			if (this.CurrentPageView() != null) {
				ScrollHelper.Subscribe(this.CurrentPageView(), (Func<bool>)null, false, IntPtr.Zero);
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			// Iterates over a copy so the loop stays valid if CloseCollection changes
			// openCollections.
			foreach (IndexItem item in openCollections.ToArray()) {
				CloseCollection(item);
			}
			base.OnClosing(e);
		}

		private void Help_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HelpInfo.ShowHelp(this, "AutoHistory");
		}
		private void OpenInBrowser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			OpenInBrowser((Browsers.BrowsersEnum)((DevExpress.XtraBars.BarButtonItem)e.Item).Tag);
		}
		private void ShowMainWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			FormOperations.ShowForm(this.wbForm, 1);
		}

		/// <summary>
		/// Each Defer handler below posts its target through CALVETO.Defer.BeginInvoke; several
		/// pass null as the event argument, which their targets then ignore.
		/// </summary>
		private void DeferCreateCollectionFromHeader(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => CreateCollectionFromHeader(sender, e)));
		}
		private void DeferCollectionTabChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => CollectionTabChanged(sender, null)));
		}
		private void DeferCloseCurrentCollection(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => CloseCurrentCollection(sender, e)));
		}
		private void DeferCloseCollectionItem(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => CloseCollectionItem(sender, e)));
		}
		private void DeferNewCollection(object sender, EventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => NewCollection(sender, null)));
		}
		private void DeferRenameCollection(object sender, EventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => RenameCollection(sender, null)));
		}
		private void DeferDeleteCollection(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => DeleteCollection(sender, e)));
		}
		private void DeferRefreshPageTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => RefreshPageTab(sender, e)));
		}
		private void DeferPageTabChanging(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => PageTabChanging(sender, null)));
		}

		private void NewWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// The new window shares this controller, so both see the same collections and
			// settings.
			var form = new CollectionView(this.crController);
			FormOperations.ShowForm(form, 1);
		}
		private void Settings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			using (Localization.OptionsForm form = new Localization.OptionsForm(crController, null))
				form.ShowDialog(this);
		}
		private void RestoreLinkViewFocus(object sender, EventArgs e) {
			// Focus goes back to the last link view only while m_FindToolbar is hidden.
			if (m_FindToolbar.Visible) { return; }
			if (LastSelectedLinkView == null) { return; }

			LastSelectedLinkView.Select();
		}


		/// <summary>
		/// Reacts only to a right click with no modifier keys; the cancel item is shown only when
		/// the click lands on a page header.
		/// </summary>
		private void CollectionTabsMenu(object sender, MouseEventArgs e) {
			
			XtraTabHitInfo info;
			if (e.Button != MouseButtons.Right) { return; }
			if (Control.ModifierKeys != Keys.None) { return; }

			info = xtraTabControl1.CalcHitInfo(e.Location);
			_tCancelButton.Visibility = info.HitTest == XtraTabHitTest.PageHeader ? BarItemVisibility.Always : BarItemVisibility.Never;

			popupMenu5.ShowPopup(xtraTabControl1.PointToScreen(e.Location));
		}


		/// <summary>
		/// Starts a new collection only when the hit test is valid and lands on no tab element,
		/// such as empty header space.
		/// </summary>
		private void CreateCollectionFromHeader(object sender, System.EventArgs e) {

			XtraTabHitInfo info;
			info = xtraTabControl1.CalcHitInfo((e as MouseEventArgs).Location);

			if (!info.IsValid || info.HitTest != XtraTabHitTest.None) return;

			NewCollection(null, null);
		}
		private void CollectionTabChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			// Each collection tab stores its IndexItem in Tag; no selected tab selects null.
			SelectCollection(xtraTabControl1.SelectedTabPage == null ? null : (IndexItem)xtraTabControl1.SelectedTabPage.Tag);
			UpdateToolbar();
		}
		/// <summary>
		/// Closes the current collection and, if it was the last one, the window; any exception is
		/// swallowed.
		/// </summary>
		private void CloseCurrentCollection(object sender, System.EventArgs e) {

			try {
				CloseCollection(CurrentCollection());
				if (openCollections.Count == 0)
					Close();
			}
			catch { }
		}

		private void CloseCollectionItem(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

			try {
				CloseCollection(CurrentCollection());
				if (openCollections.Count == 0)
					Close();
			}
			catch { }
		}

		/// <summary>
		/// Needs a current collection because its index is where the create dialog works; a created
		/// item is then selected and opened through the main form.
		/// </summary>
		private void NewCollection(object sender = null, DevExpress.XtraBars.ItemClickEventArgs e = null) {
			try {
				if (CurrentCollection() == null) return;
				ShellPathInfo newItem = MoveCollectionForm.Open(this.crController, (Index)CurrentCollection().Index, null, MoveCollectionForm.DialogModeEnum.Create, this);
				if (newItem != null) {
					this.wbForm.CommandSelect(new ShellPathInfo[] { newItem });
					this.wbForm.CommandOpenFile(newItem, true);
				}
			}
			catch { }
		}

		private void RenameCollection(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

			try {
				if (CurrentCollection() != null) {
					// Passes the current item to the dialog as the one to rename or move within
					// its index.
					MoveCollectionForm.Open(this.crController, (Index)CurrentCollection().Index, CurrentCollection(), MoveCollectionForm.DialogModeEnum.RenameOrMove, this);
				}
			}
			catch { }
		}



		private void DeleteCollection(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			
			try {
				IndexItem item = CurrentCollection();
				if (item == null) return;
				string[] pathsList = new[] { item.File.Path };
				// Sends the collection file to the shell with undo allowed; when the call returns
				// false, the item's index is updated instead.
				if (!FileOperations.TryShellFileOperation(this.wbForm, pathsList, API.ShellOperations.FILEOP_FLAGS.FOF_ALLOWUNDO))
					item.Index.Update();

			}
			catch { }
		}


		/// <summary>
		/// Defers PageTabChanged, so a call through DeferRefreshPageTab is posted twice before it
		/// runs.
		/// </summary>
		private void RefreshPageTab(object sender, System.EventArgs e) {
			CALVETO.Defer.BeginInvoke(new Action(() => PageTabChanged(sender, null)));
		}
		private void PageTabChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e) {
			// Remembers whether documentsTab held focus before the switch, for PageTabChanged to
			// read.
			sl = documentsTab.ContainsFocus;
			// Pages that are not a PageView cannot be selected; clicking one shows popupMenu1 at
			// the mouse position instead.
			e.Cancel = !(e.Page is PageView);
			if (e.Cancel) {
				popupMenu1.ShowPopup(MousePosition);
			}
		}

		private void PageTabChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			if (documentsTab.SelectedTabPage is PageView) {
				this.ShowPageView((PageView)documentsTab.SelectedTabPage);
				if (this.CurrentPageView() != null) {
					this.CurrentPageView().RelayoutPage(false);
					this.CurrentPageView().Refresh();
				}
				SelectPageItem(this.CurrentPageView() == null ? null : this.CurrentPageView().PageItem);
				this.UpdateStatus();
			}
			// Restores focus to the page only if documentsTab had it before the switch; sl is then
			// cleared so a later change starts fresh.
			if (sl) {
				if (this.CurrentPageView() != null) {
					CALVETO.Defer.BeginInvoke(new Action(RestorePageFocus));
				}
			}
			sl = false;
		}
		private void PageTabsMenu(object sender, MouseEventArgs e) {
			if (e.Button != MouseButtons.Right) { return; }
			if (Control.ModifierKeys != Keys.None) { return; }

			documentsTab.CalcHitInfo(e.Location);
			System.Drawing.Point location = e.Location;
			// The menu opens only when the click's X lies beyond the width of the page client
			// area.
			if (location.X > documentsTab.GetTabControlViewInfo().PageClientBounds.Width) {
				popupMenu1.ShowPopup(documentsTab.PointToScreen(e.Location));
			}
		}
	}
}
