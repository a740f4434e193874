/*
 * Builds a popup menu of web-service links, gathers text from the clipboard or from another
 * window, and manages the collapsible panel layout and its saved split ratios. BuildContextMenu
 * lists the configured services, or a generated set of links when none are configured, and then
 * shows the menu near the cursor. Clicking a link runs OnLinkItemClicked, which calls
 * TryPasteClipboardUrl and then OpenServiceLink with the static clipboardText. StartRefreshTimer
 * either hides an open menu or minimizes the main form, then starts a repeating status update or
 * builds the menu, depending on clipboardText. The static fields clipboardText, hasClipboardText
 * and activeInstances are shared by every instance, while leftRatio and firstRatio are loaded by
 * InitializePanels and recomputed and saved by UpdateRatios.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CALVETO.Framework;
using CALVETO.Localization;
using WebLinkCollection;

using DevExpress.XtraBars;

namespace Localization {
	internal sealed partial class MainForm3: DevExpress.XtraEditors.XtraForm, IComponentsPublisher {

		private void BuildContextMenu() {
			Lucene.Net.Store.MMapDirectory.ClearItemLinks(this.contextMenu, 765, 671);
			BaseDataList<URLServiceInfo> services = this.controller.GetSettings().OtherItems;
			// Each configured service becomes a button with the service as Tag and the current
			// clipboardText as Hint; OnLinkItemClicked reads both back when the button is clicked.
			if(services.Count != 0) {
				foreach(URLServiceInfo i in services) {
					BarButtonItem item = new BarButtonItem { Caption = i.ToString(), Tag = i, Hint = MainForm3.clipboardText };
					this.contextMenu.ItemLinks.Add(item);
					item.ItemClick += this.OnLinkItemClicked;
				}
			} else {
				// With no configured services, the menu gets a header, three generated links (web,
				// forward translation, back translation) and a default item, all built in this
				// order.
				BarStaticItem header = new BarStaticItem();
				Microsoft.WindowsAPICodePack.Taskbar.JumpListCustomCategory.SetCaption(header, Lucene.Net.Search.FilteredTermEnum.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277427), 112, 0, 115, 42), 339, 323);
				EditHelper.AddItemLink(WebLinkCollection.Index.GetItemLinks(this.contextMenu, 106, 103), header, 672, 722);

				URLServiceInfo webService = new URLServiceInfo();
				webService.Name = Lucene.Net.Search.FilteredTermEnum.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167090), 112, 0, 910, 983);
				webService.URL = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167053);
				BarButtonItem webItem = new BarButtonItem();
				Microsoft.WindowsAPICodePack.Taskbar.JumpListCustomCategory.SetCaption(webItem, MatchExtractor.ErrorReporter.GetDisplayText(webService, 877, 806), 628, 612);
				Lucene.Net.Search.Spans.NearSpansOrdered.SetTag(webItem, webService, 67, 50);
				App.Ui.UiHelpers2.SetItemHint(webItem, MainForm3.clipboardText, 44, 4);
				EditHelper.AddItemLink(WebLinkCollection.Index.GetItemLinks(this.contextMenu, 113, 124), webItem, 436, 454);
				Lucene.Net.Search.Searcher.AddItemClick(webItem, new ItemClickEventHandler(this.OnLinkItemClicked), 54, 124);

				string fromLanguage = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277436);
				string toLanguage = LocaleHelper.GetLanguageName(Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(973, 998), 568, 637);
				// When the Ⴗ check on the two language names succeeds, toLanguage is replaced by a
				// fixed value before the forward link is built.
				if(Lucene.Net.Search.FilteredTermEnum.Ⴗ(toLanguage, fromLanguage, 916, 973))
					toLanguage = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277437);

				URLServiceInfo forwardTranslation = new URLServiceInfo();
				forwardTranslation.Name = Extenders.TextHelper.Fmt(Lucene.Net.Search.FilteredTermEnum.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921323), 112, 0, 364, 309), new object[] { fromLanguage, toLanguage });
				// The URL template goes through ReplaceText twice: the inner call substitutes
				// fromLanguage and the outer call substitutes toLanguage.
				forwardTranslation.URL = Lucene.Net.Util.ArrayUtil.ReplaceText(Lucene.Net.Util.ArrayUtil.ReplaceText(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907085), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167052), fromLanguage, 643, 649), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277438), toLanguage, 764, 758);
				BarButtonItem forwardItem = new BarButtonItem();
				Microsoft.WindowsAPICodePack.Taskbar.JumpListCustomCategory.SetCaption(forwardItem, MatchExtractor.ErrorReporter.GetDisplayText(forwardTranslation, 552, 611), 964, 980);
				Lucene.Net.Search.Spans.NearSpansOrdered.SetTag(forwardItem, forwardTranslation, 443, 458);
				App.Ui.UiHelpers2.SetItemHint(forwardItem, MainForm3.clipboardText, 63, 23);
				EditHelper.AddItemLink(WebLinkCollection.Index.GetItemLinks(this.contextMenu, 144, 157), forwardItem, 547, 593);
				Lucene.Net.Search.Searcher.AddItemClick(forwardItem, new ItemClickEventHandler(this.OnLinkItemClicked), 272, 346);

				// The back link reverses the roles: fromLanguage now comes from the current locale
				// and toLanguage is fixed, and the same Ⴗ check replaces fromLanguage instead.
				fromLanguage = LocaleHelper.GetLanguageName(Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(810, 769), 1014, 947);
				toLanguage = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512558);
				if(Lucene.Net.Search.FilteredTermEnum.Ⴗ(toLanguage, fromLanguage, 324, 285))
					fromLanguage = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380265);

				URLServiceInfo backTranslation = new URLServiceInfo();
				backTranslation.Name = Extenders.TextHelper.Fmt(Lucene.Net.Search.FilteredTermEnum.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836552), 112, 0, 1012, 941), new object[] { fromLanguage, toLanguage });
				backTranslation.URL = Lucene.Net.Util.ArrayUtil.ReplaceText(Lucene.Net.Util.ArrayUtil.ReplaceText(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167055), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907086), fromLanguage, 972, 966), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380266), toLanguage, 968, 962);
				BarButtonItem backItem = new BarButtonItem();
				Microsoft.WindowsAPICodePack.Taskbar.JumpListCustomCategory.SetCaption(backItem, MatchExtractor.ErrorReporter.GetDisplayText(backTranslation, 875, 800), 965, 981);
				Lucene.Net.Search.Spans.NearSpansOrdered.SetTag(backItem, backTranslation, 956, 973);
				App.Ui.UiHelpers2.SetItemHint(backItem, MainForm3.clipboardText, 741, 717);
				EditHelper.AddItemLink(WebLinkCollection.Index.GetItemLinks(this.contextMenu, 352, 365), backItem, 811, 857);
				Lucene.Net.Search.Searcher.AddItemClick(backItem, new ItemClickEventHandler(this.OnLinkItemClicked), 50, 120);

				// The default item has no Tag and uses OnOpenDefaultItemClick, so it never passes
				// through OnLinkItemClicked.
				BarButtonItem defaultItem = new BarButtonItem();
				defaultItem.Caption = LocalizationHelper.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833214), 112, 0);
				defaultItem.Glyph = (Image)LocalizedText.GetDefaultGlyph();
				this.contextMenu.ItemLinks.Add(defaultItem);
				defaultItem.ItemClick += this.OnOpenDefaultItemClick;
			}
			{
				// Added in both branches, and BeginGroup sets it apart from the links above.
				BarButtonItem popupItem = new BarButtonItem { Caption = LocalizationHelper.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906924), 112, 0) };
				popupItem.ItemClick += this.OnShowPopupItemClick;
				this.contextMenu.ItemLinks.Add(popupItem).BeginGroup = true;
			}
			// Opens one pixel up and to the left of the cursor; a cursor at (500, 300) shows the
			// menu at (499, 299).
			this.contextMenu.ShowPopup(new Point(Control.MousePosition.X-1, Control.MousePosition.Y-1));
		}

		private void TryPasteClipboardUrl() {
			// Runs only while initState is 0, and any exception is swallowed, so a caller
			// continues with whatever clipboardText already holds.
			if(this.initState == 0) try {
				MainForm3.clipboardText = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetClipboardOrHostName(95, 35);
				if(!Lucene.Net.Search.Searcher.IsBlank(MainForm3.clipboardText, 170, 160)) {
					var record = new ToolboxListRecord();
					record.SetLocation(MainForm3.clipboardText);
					// The second argument is true only when no WaitForClipboardText cycle is
					// counted in activeInstances and a pending URL or text flag is set.
					this.AddRecord(record, MainForm3.activeInstances == 0 && (this.hasPendingUrl || this.hasPendingText), false, false);
				}
			} catch {}
		}

		/// <summary>
		/// Clears clipboardText, sets hasClipboardText, waits for pending input, sends a key string
		/// to TargetWindowHandle, then polls the clipboard and returns whether it holds text.
		/// </summary>
		internal static bool WaitForClipboardText() {
			MainForm3.clipboardText = null;
			MainForm3.hasClipboardText = true;
			API.Messages.TimerProc.Reset(612, 613);

			// Waits at most 30 rounds of 20 ms, about 600 ms, and stops as soon as IsInputPending
			// returns false.
			for(int attempt = 0; attempt < 30 && Microsoft.WindowsAPICodePack.Shell.ShellObjectRenamedEventArgs.IsInputPending(975, 1020); attempt++) {
				CALVETO.PersistentWindow.ProcessPendingEvents(381, 352);
				App.Ui.UiHelpers2.SleepThread(20, 316, 299);
			}

			CALVETO.PersistentWindow.ProcessPendingEvents(703, 674);
			// activeInstances is raised before the keys are sent and lowered only when the posted
			// delegate runs, so TryPasteClipboardUrl sees a non-zero count during that window.
			MainForm3.activeInstances++;
			// The delegate is created once and cached in deferredPaste, so later calls post the
			// same instance.
			if(MainForm3.deferredPaste == null)
				MainForm3.deferredPaste = new System.Action(MainForm3.DecrementActiveInstances);
			CALVETO.Defer.Post(MainForm3.deferredPaste, 0L);
			SendInput.SendKeys(MainForm3.TargetWindowHandle, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167054), true, null);

			// Polls up to 30 times with a 10 ms sleep, pumping messages between checks, for
			// roughly 300 ms plus message time.
			for(int wait = 0; wait < 30 && !Clipboard.ContainsText(); wait++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}

			// Returns false if no text appeared in time; clipboardText itself is left null here.
			return Clipboard.ContainsText();
		}

		internal void StartRefreshTimer() {
			// A call while the menu is open only hides it, so repeated calls alternate between
			// showing and hiding.
			if(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemPropList.IsPopupOpen(this.contextMenu, 615, 580)) {
				Lucene.Net.Search.FieldComparator.StringOrdValComparator.HidePopup(this.contextMenu, 825, 805);
				return;
			}
			try {
				if(this.tabControl.TabPages.Count != 0)
					this.tabControl.SelectedTabPageIndex = 0;
				TaskDialogContext.SetFormWindowState(this.controller.GetMainForm(), FormWindowState.Minimized, 66, 72);
				isActiveLoaded = true;
				CALVETO.PersistentWindow.ProcessPendingEvents(637, 608);
				// Overwrites the true value set by WaitForClipboardText with whether clipboardText
				// actually holds text.
				MainForm3.hasClipboardText = StringChecks.HasText(MainForm3.clipboardText, 766, 743);
				if(MainForm3.hasClipboardText) {
					MessageControl.SetControlVisible(this.countLabel, true, 56, 11);
					// With text, the label is shown and UpdateStatusLabel runs every 2000 ms after
					// a first 2000 ms delay; without text, the link menu is built instead.
					CALVETO.Defer.TimerScan(new System.Action(this.UpdateStatusLabel), TimeSpan.FromMilliseconds(2000), TimeSpan.FromMilliseconds(2000), 0L);
				} else
					this.BuildContextMenu();
			} catch {}
		}

		internal void ResetTabSelection() {
			// Index 0 is assigned only when at least one tab page exists.
			if(this.tabControl.TabPages.Count > 0) 
				this.tabControl.SelectedTabPageIndex = 0;
		}

		private void OnLinkItemClicked(object sender, ItemClickEventArgs e) {
			Lucene.Net.Search.FieldComparator.StringOrdValComparator.HidePopup(this.contextMenu, 492, 496);
			try {
				// Items whose Tag is not a URLServiceInfo yield null here, and that null is passed
				// on to OpenServiceLink.
				URLServiceInfo service = Lucene.Net.Search.FieldComparatorSource.GetTag(BookmarksVirtualCollection.GetClickedItem(e, 203, 194), 7, 27) as URLServiceInfo;
				this.TryPasteClipboardUrl();
				// When the flag is set, the clicked item's Hint, which is the clipboardText
				// captured when the menu was built, replaces the freshly read text.
				if(MainForm3.hasClipboardText)
					MainForm3.clipboardText = BookmarksVirtualCollection.GetClickedItem(e, 693, 700).Hint;
				this.OpenServiceLink(service, MainForm3.clipboardText);
			} catch {}
		}

		/// <summary>
		/// Backed by isListEnabled; assigning the current value returns at once, so no layout work
		/// runs.
		/// </summary>
		private bool IsExpanded {
			get { return isListEnabled; }
			set {
				if(value == isListEnabled) return;
				// Expanding docks rightPanel to the bottom, shows four controls and sets the flag
				// before LayoutPanels runs; collapsing clears the flag first, hides the same four
				// controls and fills the form with rightPanel.
				if(value) {
					WebLinkCollection.TextTask.SuspendFormLayout(this, 851, 832);
					App.Ui.UiHelpers2.SetControlDock(this.rightPanel, DockStyle.Bottom, 563, 527);
					MessageControl.SetControlVisible(this.bottomLabel, true, 576, 627);
					MessageControl.SetControlVisible(this.leftPanel, true, 592, 611);
					MessageControl.SetControlVisible(this.statusLabel, true, 669, 686);
					MessageControl.SetControlVisible(this.listPanel, true, 382, 333);
					isListEnabled = true;
					this.LayoutPanels();
					WebLinkCollection.FormsController.ResumeFormLayout(this, 769, 858);
				} else {
					isListEnabled = false;
					WebLinkCollection.TextTask.SuspendFormLayout(this, 309, 294);
					((Control)this.listPanel).Visible = false;
					((Control)this.statusLabel).Visible = false;
					((Control)this.leftPanel).Visible = false;
					((Control)this.bottomLabel).Visible = false;
					((Control)this.rightPanel).Dock = DockStyle.Fill;
					base.ResumeLayout();
				}
			}
		}

		private void UpdateRatios() {
			LinkSettings settings = this.controller.GetSettings();
			// Each ratio is a panel extent divided by the tab page extent as a double, avoiding
			// integer division; a 300-pixel panel in a 900-pixel page gives about 0.333.
			leftRatio = Lucene.Net.Search.TopFieldDocs.GetExtent(this.leftPanel, 915, 914) / (double)Lucene.Net.Search.TopFieldDocs.GetExtent(this.mainTabPage, 494, 495);
			firstRatio = Lucene.Net.Search.TopFieldDocs.GetExtent(this.rightPanel, 971, 970) / (double)Lucene.Net.Search.TopFieldDocs.GetExtent(this.mainTabPage, 144, 145);
			this.LayoutPanels();
			// Ratios are stored as strings through ToString and parsed back by TryParseDouble in
			// InitializePanels.
			settings.SetSetting(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167049), leftRatio.ToString(), null);
			settings.SetSetting(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836555), firstRatio.ToString(), null);
		}
		
		private void InitializePanels() {
			LinkSettings settings = this.controller.GetSettings();

			string leftValue = settings.GetSetting(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836554));
			leftRatio = 0d;
			Lucene.Net.Index.SnapshotDeletionPolicy.TryParseDouble(leftValue, ref leftRatio, 596, 534);
			// A missing, unparseable or zero stored value leaves the ratio at 0, which then falls
			// back to 0.33.
			if(leftRatio == 0d) {
				leftRatio = 0.33;
			}

			string firstValue = settings.GetSetting(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907087));
			firstRatio = 0d;
			Lucene.Net.Index.SnapshotDeletionPolicy.TryParseDouble(firstValue, ref firstRatio, 1020, 958);
			if(firstRatio == 0d) {
				firstRatio = 0.33;
			}

			// A single handler instance is passed to SubscribeHandler and also attached to Resize
			// on both panels, so resizing either panel runs OnLoadCompleted.
			EventHandler handler = new EventHandler(this.OnLoadCompleted);
			Lucene.Net.Index.MergePolicy.MergeSpecification.SubscribeHandler(this, handler, 264, 272);
			((Control)this.leftPanel).Resize += handler;
			((Control)this.rightPanel).Resize += handler;
		}
	}
}
