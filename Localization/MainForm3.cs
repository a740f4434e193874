/*
 * Event handlers for a two-tab form. The first tab pairs a link list with editorRight, and the
 * second pairs a fragment list with editorLeft and inputBox. Toolbar clicks are routed by the
 * selected tab index and the focused control. List records are built from clipboard or editor text
 * and passed to AddRecord. Three label splitters share one pattern: a setter flips a bool field,
 * captures the mouse on a label and recolours it, mouse movement resizes a panel, and release
 * saves or recalculates the layout. Static helpers remember a foreground window and later try to
 * bring it back to the front.
 */
namespace Localization {
	internal sealed partial class MainForm3 : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher {
		/// <summary>
		/// On tab 0 the action depends on focus: linkListBox runs OnAddLinkClick and editorRight
		/// runs OnLeftDeleteClick. On any other tab only inputBox gets a paste, and other focused
		/// controls do nothing.
		/// </summary>
		private void PasteFromActiveControl(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (tabControl.SelectedTabPageIndex == 0) {
				System.Windows.Forms.Control active = base.ActiveControl;
				if (active == linkListBox) {
					OnAddLinkClick(null, null);
				} else if (active == editorRight) {
					OnLeftDeleteClick(null, null);
				}
			} else if (base.ActiveControl == inputBox) {
				inputBox.Paste();
			}
		}

		/// <summary>
		/// Switches only when a later tab is selected, so an already selected first tab raises no
		/// page change.
		/// </summary>
		private void SelectFirstTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (tabControl.SelectedTabPageIndex > 0) {
				tabControl.SelectedTabPageIndex = 0;
			}
		}

		/// <summary>
		/// Moves to index 1 only from index 0; with any other tab selected this does nothing.
		/// </summary>
		private void SelectSecondTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (tabControl.SelectedTabPageIndex == 0) {
				tabControl.SelectedTabPageIndex = 1;
			}
		}

		/// <summary>
		/// Ignores its arguments and forwards to OnFocusedCommandClick with nulls.
		/// </summary>
		private void RouteItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			OnFocusedCommandClick(null, null);
		}

		private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			if (tabControl.SelectedTabPageIndex == 0) {
				// Subscriptions repeat on every switch to a tab, so returning to a tab subscribes
				// the same controls again.
				CALVETO.Framework.WinForms.ScrollHelper.Subscribe(linkListBox, null, false, System.IntPtr.Zero);
				CALVETO.Framework.WinForms.ScrollHelper.Subscribe(editorRight, null, false, System.IntPtr.Zero);
				editorRight.Visible = true;
				editorRight.Width = 100;
			} else {
				CALVETO.Framework.WinForms.ScrollHelper.Subscribe(fragmentListBox, null, false, System.IntPtr.Zero);
				CALVETO.Framework.WinForms.ScrollHelper.Subscribe(editorLeft, null, false, System.IntPtr.Zero);
				CALVETO.Framework.WinForms.ScrollHelper.Subscribe(inputBox, null, false, System.IntPtr.Zero);
				// The fragment list, status label, editorLeft and bottomLabel are shown only when
				// IsExpanded; inputBox is shown either way.
				if (IsExpanded) {
					fragmentListBox.Visible = true;
					statusLabel.Visible = true;
					editorLeft.Visible = true;
					editorLeft.Width = 100;
					bottomLabel.Visible = true;
				}
				inputBox.Visible = true;
				inputBox.Width = 100;
			}
			UpdateButtonVisibility();
		}

		/// <summary>
		/// Stores whichever window is in front now in the static TargetWindowHandle, which
		/// ActivateCapturedWindow and ClosePopupMenu read.
		/// </summary>
		internal static void CaptureForegroundWindow() {
			TargetWindowHandle = API.User32.GetForegroundWindow();
		}

		/// <summary>
		/// Does nothing when no handle was captured or when the captured window belongs to this
		/// process, so the form never tries to reactivate itself.
		/// </summary>
		internal static void ActivateCapturedWindow() {
			if (TargetWindowHandle == System.IntPtr.Zero) {
				return;
			}
			var pid = default(uint);
			API.User32.GetWindowThreadProcessId(TargetWindowHandle, out pid);
			if (System.Diagnostics.Process.GetCurrentProcess().Id == pid) {
				return;
			}
			// Makes up to 30 attempts and stops as soon as the target is in the foreground; if all
			// 30 fail, the method returns without any signal.
			for (int i = 0; i < 30; i++) {
				if ((System.IntPtr) TargetWindowHandle == API.User32.GetForegroundWindow()) {
					break;
				}
				API.User32.SwitchToThisWindow(TargetWindowHandle, false);
			}
		}

		/// <summary>
		/// The popup stays open while the captured window or any window of this process is in
		/// front, and is hidden only when another process's window has the foreground.
		/// </summary>
		internal void ClosePopupMenu() {
			if (!contextMenu.Visible) {
				return;
			}
			var foreground = API.User32.GetForegroundWindow();
			if (foreground == TargetWindowHandle) {
				return;
			}
			var pid = default(uint);
			API.User32.GetWindowThreadProcessId(foreground, out pid);
			if (System.Diagnostics.Process.GetCurrentProcess().Id != pid) {
				contextMenu.HidePopup();
			}
		}

		private void OnNoOp(object sender, System.EventArgs e) {
		}

		private void OnFormLoad2(object sender, System.EventArgs e) {
			// Activation runs once directly and once more through Defer.BeginInvoke, and then
			// CloseIfNoTabs is posted with 0.
			ActivateCapturedWindow();
			CALVETO.Defer.BeginInvoke(ActivateCapturedWindow);
			CALVETO.Defer.Post(CloseIfNoTabs, 0);
		}

		private void OnListMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A negative index means no item is under the pointer and leaves the selection
			// unchanged; otherwise the clicked item becomes selected before any menu acts on
			// SelectedIndex.
			int index = linkListBox.IndexFromPoint(e.Location);
			if (index >= 0) {
				linkListBox.SelectedIndex = index;
			}
		}

		private void OnPreviewTick(object sender, System.EventArgs e) {
			try {
				// The as-cast yields null when nothing is selected or the item is not a
				// ToolboxListRecord, and any exception from SetSelectedRecord is discarded inside
				// the tick handler.
				SetSelectedRecord(linkListBox.SelectedItem as WebLinkCollection.ToolboxListRecord);
			} catch {
			}
		}

		private void OnDeferredCopyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (linkListBox.SelectedIndex >= 0) {
				try {
					// The remover carries the form and record so that RemoveFirstRecord can act
					// after this handler returns. isRemoved is reset after the location is copied,
					// and TimerScan gets spans of 500 ms and 100 ms.
					var remover = new RecordRemover {
						form = this,
						record = (WebLinkCollection.ToolboxListRecord) linkListBox.SelectedItem
					};
					CopyRecordLocation(remover.record);
					remover.isRemoved = false;
					CALVETO.Defer.TimerScan(
						remover.RemoveFirstRecord,
						System.TimeSpan.FromMilliseconds(500),
						System.TimeSpan.FromMilliseconds(100)
					);
				} catch {
				}
			}
		}

		private void OnAddRecordClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (linkListBox.SelectedIndex >= 0) {
				try {
					// Same copy as the deferred variant but with no removal; a failed cast or copy
					// is discarded.
					CopyRecordLocation((WebLinkCollection.ToolboxListRecord) linkListBox.SelectedItem);
				} catch {
				}
			}
		}

		private void OnAddLinkClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				var record = new WebLinkCollection.ToolboxListRecord();
				// The location comes from GetClipboardOrHostName with fixed arguments. All
				// AddRecord flags are false here, while the untitled variant passes true, false,
				// true.
				record.SetLocation(Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetClipboardOrHostName(251, 135));
				AddRecord(record, false, false, false);
			} catch {
			}
		}

		private void OnAddLinkUntitledClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				var record = new WebLinkCollection.ToolboxListRecord();
				record.SetLocation(Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetClipboardOrHostName(371, 271));
				AddRecord(record, true, false, true);
			} catch {
			}
		}

		private void OnRefreshTimer(object sender, System.EventArgs e) {
			// Marks the form dirty only when editorRight has text, so an empty editor never sets
			// the flag from this timer.
			if (editorRight.TextLength > 0) {
				isDirty = true;
			}
		}

		private void OnBusyStart(object sender, System.EventArgs e) {
			isDirty = true;
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
			// isDirty is cleared first, then editorRight's text is saved as a record even when it
			// is empty.
			isDirty = false;
			var record = new WebLinkCollection.ToolboxListRecord();
			record.SetLocation(editorRight.Text);
			AddRecord(record, false, false, false);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool IsBusy() {
			return busy;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void SetBusy(bool value) {
			// The equality guard makes repeated calls with the same value no-ops, so
			// SaveListHeight runs once per release.
			if (value != busy) {
				busy = value;
				if (busy) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
					busyLabel.Capture = true;
					busyLabel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
				} else {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					busyLabel.Capture = false;
					busyLabel.BackColor = System.Drawing.SystemColors.Window;
					SaveListHeight();
				}
			}
		}

		private void OnBusyChanged(object sender, System.EventArgs e) {
			// Ends the drag when ReadControlFlag on busyLabel returns false while a drag is in
			// progress.
			if (!TaskDialogContext.ReadControlFlag(busyLabel, 129, 141) && IsBusy()) {
				SetBusy(false);
			}
		}

		private void OnMainPanelResize(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (IsBusy()) {
				// Example: with busyLabel 10 high and the pointer at y 25 in it, half is 5 and
				// offset is 20, so footerPanel grows by 20. A pointer above the centre shrinks the
				// panel, but never below MinimumSize.Height.
				System.Drawing.Point position = busyLabel.PointToClient(System.Windows.Forms.Control.MousePosition);
				int y = position.Y;
				int half = busyLabel.Height / 2;
				int offset = y - half;
				int height = footerPanel.Height + offset;
				if (height < footerPanel.MinimumSize.Height) {
					height = footerPanel.MinimumSize.Height;
				}
				footerPanel.Height = height;
			}
		}

		private void OnMainListEnter(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Starts the footer drag; OnMainListLeave ends it and so triggers SaveListHeight.
			SetBusy(true);
		}

		private void OnMainListLeave(object sender, System.Windows.Forms.MouseEventArgs e) {
			SetBusy(false);
		}

		private void ToggleDetectUrls(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			editorRight.DetectUrls = !editorRight.DetectUrls;
		}

		private void OnLeftItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			editorRight.Undo(e);
		}

		private void OnLeftEditClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// The dirty flag is set before the copy, so it stays set even if CopyLinkText throws.
			isDirty = true;
			editorRight.CopyLinkText(e, null);
		}

		private void OnLeftDeleteClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			editorRight.ClearSelection(e);
		}

		private void OnLeftLinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e) {
			editorRight.HandleLinkClicked(e, controller, null);
		}

		private void OnLeftListMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			int index = fragmentListBox.IndexFromPoint(e.Location);
			if (index >= 0) {
				fragmentListBox.SelectedIndex = index;
			}
		}

		private void OnLeftSelectionChanged(object sender, System.EventArgs e) {
			try {
				// Selection changes are ignored while LayoutGuard.IsSuspended returns true; a
				// non-fragment item throws on the cast and the exception is discarded.
				if (!LayoutGuard.IsSuspended(this, 384, 387)) {
					SetSelectedFragment((WebLinkCollection.LinkTextFragment) fragmentListBox.SelectedItem);
				}
			} catch {
			}
		}

		/// <summary>
		/// With no fragment selected the main form is shown; otherwise the browser form is shown,
		/// but only if it exists and its ReadControlFlag is false.
		/// </summary>
		private void OnLeftOpenRecord(object sender, System.EventArgs e) {
			try {
				WebLinkCollection.LinkTextFragment fragment = GetSelectedFragment();
				if (fragment == null) {
					WebLinkCollection.FormOperations.ShowForm(controller.GetMainForm(), 1);
				} else {
					WebLinkCollection.CollectionView browser = controller.BrowserForm;
					if (browser != null && !TaskDialogContext.ReadControlFlag(browser, 493, 486)) {
						WebLinkCollection.FormOperations.ShowForm(browser, 1);
					}
				}
			} catch {
			}
		}

		private void OnMainLinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e) {
			editorRight.HandleLinkClicked(e, controller, null);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool IsPreviewing() {
			// The previewing state is stored in isClosing, which SetPreviewing also flips.
			return isClosing;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void SetPreviewing(bool value) {
			if (value != isClosing) {
				if ((isClosing = value)) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
					statusLabel.Capture = true;
					statusLabel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
				} else {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					statusLabel.Capture = false;
					statusLabel.BackColor = System.Drawing.SystemColors.Window;
					// Releasing the status label recalculates the layout through UpdateRatios
					// instead of saving a height.
					UpdateRatios();
				}
			}
		}

		private void OnPreviewClosed(object sender, System.EventArgs e) {
			if (!TaskDialogContext.ReadControlFlag(statusLabel, 78, 66) && IsPreviewing()) {
				SetPreviewing(false);
			}
		}

		private void OnPreviewMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (IsPreviewing()) {
				System.Drawing.Point position = statusLabel.PointToClient(System.Windows.Forms.Control.MousePosition);
				int y = position.Y;
				int half = statusLabel.Height / 2;
				int offset = y - half;
				// Here the offset is subtracted: a pointer 20 below the label centre shrinks
				// leftPanel by 20, the reverse of footerPanel, clamped at MinimumSize.Height.
				int height = leftPanel.Height - offset;
				if (height < leftPanel.MinimumSize.Height) {
					height = leftPanel.MinimumSize.Height;
				}
				leftPanel.Height = height;
			}
		}

		private void OnPreviewEnter(object sender, System.Windows.Forms.MouseEventArgs e) {
			SetPreviewing(true);
		}

		private void OnPreviewLeave(object sender, System.Windows.Forms.MouseEventArgs e) {
			SetPreviewing(false);
		}

		private void ToggleTabDetectUrls(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			editorLeft.DetectUrls = !editorLeft.DetectUrls;
		}

		private void OnTabEditClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			editorLeft.CopyLinkText(e, null);
		}

		private void OnTabRecordSaved(object sender, System.EventArgs e) {
			// Copies inputBox text into the settings' ExtraArguments each time this handler fires.
			controller.GetSettings().ExtraArguments = inputBox.Text;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool IsTabAttached() {
			// The bottomLabel drag state lives in isUpdating.
			return this.isUpdating;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void SetTabAttached(bool value) {
			// Release calls UpdateRatios, as it does for the statusLabel drag.
			if (value != this.isUpdating) {
				this.isUpdating = value;
				if (IsTabAttached()) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
					bottomLabel.Capture = true;
					bottomLabel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
				} else {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					bottomLabel.Capture = false;
					bottomLabel.BackColor = System.Drawing.SystemColors.Window;
					UpdateRatios();
				}
			}
		}

		private void OnTabPreviewChanged(object sender, System.EventArgs e) {
			// Same release rule as the other splitters, checked against bottomLabel.
			if (!TaskDialogContext.ReadControlFlag(bottomLabel, 339, 351) && IsTabAttached()) {
				SetTabAttached(false);
			}
		}
	}
}
