/*
 * Shows a page item as a tab page with one editor box per link, stacked vertically and sized to
 * the page width, and keeps those boxes in step with model changes that arrive as messages.
 * Assigning PageItem attaches or creates a box for each link. Messages routed through RaiseMessage
 * add, detach, move or retitle boxes and trigger a relayout. Selecting a box also highlights it,
 * commits the box selected before it, and defers scrolling it into view. SuspendContent and
 * InvalidateContent are a counted pair that holds back relayout until the outermost pair ends.
 * Dragging a box over the page shows two arrow markers at the insert point and moves the link on
 * drop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using Localization;

namespace WebLinkCollection {
	public class PageView: DevExpress.XtraTab.XtraTabPage, IMessages {
		private Controller controller;
		private CollectionView messageSource;
		private PageEditorForm selectedBox;
		private PageEditorForm highlightedBox;
		private PictureBox LeftDropMarker;
		private PictureBox RightDropMarker;

		/// <summary>
		/// The controller is read before PageItem is assigned because the PageItem setter creates
		/// boxes through GetBox, which passes it on. EnsureSelectedBox runs last because it reads
		/// PageItem.
		/// </summary>
		internal PageView(CollectionView browser, PageItem page) {
			this.controller = browser.crController;
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			DoubleBuffered = true;
			AllowDrop = false;
			AutoScroll = true;
			Text = page.Text;
			Padding = new Padding(3, 6, 3, 6);
			SetMessageSource(browser);
			this.PageItem = page;
			EnsureSelectedBox();

			TabStop = false;
		}

		public event Action<MessageInfo> EventRaiseMessage;

		/// <summary>
		/// Known ids are sent to the matching handler, and the message is then forwarded to the
		/// subscriber, which is the message source. Forwarding is skipped when the message is
		/// OneLevel, or when it is OneHandler and already handled. The MessageControl case marks
		/// the message handled, so a OneHandler message of that kind stops here.
		/// </summary>
		public void RaiseMessage(MessageInfo info) {
			switch(info.Id) {
				case 9974921:
					LinkItem_PropertyChanged((LinkItem)info.Object, (PropertyChangedEventArgs)info.Data);
					break;
				case 178982143:
					PageItem_PropertyChanged((PageItem)info.Object, (PropertyChangedEventArgs)info.Data);
					break;
				case 71823:
					PageItem_ListChanged((PageItem)info.Object, (ListChangedEventArgs)info.Data);
					break;
				case 1455072055:
					MessageControl_Changed((MessageControl)info.Object);
					info.Handled = true;
					break;
			}
			var handler = EventRaiseMessage;
			if(handler != null && !(info.OneHandler && info.Handled) && !info.OneLevel) {
				handler(info);
			}
		}

		protected override void OnEnter(EventArgs e) {
			base.OnEnter(e);
		}
		
		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			RelayoutPage();
		}

        protected override void AdjustFormScrollbars(bool displayScrollbars)
        {
            base.AdjustFormScrollbars(displayScrollbars);
            RelayoutPage();
        }


		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			var last = (PageEditorForm)PageItem.Last().View;
			if(last == null) return;
			var cursorPos = last.PointToClient(Control.MousePosition);
			// Accepts clicks right of the last box's left edge and from 12 pixels above its top
			// downward, which covers the gap between boxes. The page takes focus first, and
			// focusing the last box is posted so it runs after the current click is processed.
			if(cursorPos.X > 0 && cursorPos.Y + 12 > 0) {
				Select();
				Focus();
				Action action = () => {
					last.Select();
					last.Focus();
				};
				Defer.Post(action, 0L);
			}
		}


        protected override void Dispose(bool disposing)
        {
            // Boxes are detached from this page before the controls are cleared, so none keeps a
            // reference to a disposed page; a page finalized (at exit) leaves its controls alone.
            if (disposing)
            {
                foreach (var v in this.Controls.OfType<PageEditorForm>().ToArray()) v.ActivePage = null;
                this.Controls.Clear();
            }
            base.Dispose(disposing);
        }
        
		/// <summary>
		/// invalidateTimes is the nesting depth of SuspendContent calls. The flag records a
		/// relayout that was requested while that depth was above zero.
		/// </summary>
		private int invalidateTimes = 0;
		private bool invalidateNeedsRelayoutPage;

		private PageItem pageItem;
		public PageItem PageItem {
			get {
				return pageItem;
			}
			// Boxes of the old page are detached and the old page's back-reference is cleared
			// before the new page is bound. Layout is suspended while each link's box is attached,
			// so a relayout runs only when InvalidateContent closes the pair.
			set {
				if(value != this.pageItem) {
					var oldPage = this.pageItem;
					this.pageItem = value;
					if(oldPage != null) {
						foreach(LinkItem item in oldPage) {
							var box = (PageEditorForm)item.View;
							if(box != null) box.ActivePage = null;
						}
						oldPage.View = null;
					}
					if(this.pageItem != null) {
						this.pageItem.View = this;
						SuspendContent();
						foreach(LinkItem item in this.PageItem) {
							GetBox(item).ActivePage = this;
						}
						var first = this.PageItem.FirstOrDefault();
						if(first != null) first.View.Select();
						InvalidateContent();
					}
				}
			}
		}

		internal CollectionView GetMessageSource() {
			return messageSource;
		}

		/// <summary>
		/// Swaps the event subscription so forwarded messages reach only the current source.
		/// </summary>
		internal void SetMessageSource(CollectionView value) {
			if(value != messageSource) {
				var oldSource = messageSource;
				messageSource = value;
				if(oldSource != null) EventRaiseMessage -= oldSource.RaiseMessage;
				if(messageSource != null) EventRaiseMessage += GetMessageSource().RaiseMessage;
			}
		}

		internal PageEditorForm GetSelectedBox() {
			return selectedBox;
		}

		/// <summary>
		/// The new box gets tracking and the highlight before the old box stops tracking and
		/// commits its changes. The collection view is told only when this page is its current
		/// item.
		/// </summary>
		internal void SetSelectedBox(PageEditorForm value) {
			if(value != selectedBox) {
				var oldBox = selectedBox;
				selectedBox = value;
				if(selectedBox != null) {
					selectedBox.SetTracking(true);
					SetHighlightedBox(selectedBox);
				}
				if(oldBox != null) {
					oldBox.SetTracking(false);
					oldBox.CommitChanges();
				}
				if(GetMessageSource() != null && (object)GetMessageSource().GetCurrentItem() == this.PageItem) {
					GetMessageSource().SetCurrentPage(value);
				}
				CheckAutoscroll();
			}
		}

		internal PageEditorForm GetHighlightedBox() {
			return highlightedBox;
		}

		/// <summary>
		/// The highlight is shown through SetDirty, and at most one box at a time carries it.
		/// </summary>
		internal void SetHighlightedBox(PageEditorForm value) {
			if(value != highlightedBox) {
				var oldBox = highlightedBox;
				highlightedBox = value;
				if(oldBox != null) oldBox.SetDirty(false);
				if(highlightedBox != null) highlightedBox.SetDirty(true);
			}
		}

		public void CheckAutoscroll() {
			Defer.BeginInvoke(new Action(ScrollToSelectedBox));
		}

		/// <summary>
		/// Fallback order: keep an existing selection, then reselect the highlighted box, then
		/// select the first box among the controls.
		/// </summary>
		public void CheckSelectedBox() {
			if(GetSelectedBox() != null) return;
			if(GetHighlightedBox() != null) {
				GetHighlightedBox().Select();
				return;
			}
			var first = Controls.OfType<PageEditorForm>().FirstOrDefault();
			if(first != null) first.Select();
		}

		/// <summary>
		/// Hides the base Focus. It returns whether focus is anywhere inside the page, not only on
		/// the page itself.
		/// </summary>
		public new bool Focus() {
			base.Focus();
			CheckSelectedBox();
			var box = GetSelectedBox();
			if(box != null && !box.Focused) {
				GetSelectedBox().Focus();
			}
			return base.ContainsFocus;
		}

		/// <summary>
		/// Creates the box on first use and stores it on item.View, so later calls reuse it.
		/// </summary>
		private PageEditorForm GetBox(LinkItem item) {
			if(item.View == null) {
				item.View = new PageEditorForm(controller, this, item, false);
			}
			return (PageEditorForm)item.View;
		}

		private int dragInsertIndex = -1;
		private bool _IsDraggingOverMe;
		private bool IsDraggingOverMe {
			get {
				return _IsDraggingOverMe;
			}
			// Entering drag mode creates two 11x13 marker children, posts hiding of the horizontal
			// scroll bar and captures the mouse. Leaving drag mode disposes the markers. Losing
			// capture clears the mode through CheckMouseCapture.
			set {
				if(value != _IsDraggingOverMe) {
					_IsDraggingOverMe = value;
					if(_IsDraggingOverMe) {
						var leftPanel = new PictureBox();
						leftPanel.Width = 11;
						leftPanel.Height = 13;
						leftPanel.BackgroundImage = dialog_resources.glyph_left;
						leftPanel.BackgroundImageLayout = ImageLayout.Center;
						this.LeftDropMarker = leftPanel;
						LeftDropMarker.Parent = this;
						LeftDropMarker.BringToFront();
						var rightPanel = new PictureBox();
						rightPanel.Width = 11;
						rightPanel.Height = 13;
						rightPanel.BackgroundImage = dialog_resources.glyph_right;
						rightPanel.BackgroundImageLayout = ImageLayout.Center;
						this.RightDropMarker = rightPanel;
						RightDropMarker.Parent = this;
						RightDropMarker.BringToFront();
						var action = new Action(HideHorizontalScroll);
						Defer.Post(action, 0L);
						this.Capture = true;
					} else {
						LeftDropMarker.Dispose();
						LeftDropMarker = null;
						RightDropMarker.Dispose();
						RightDropMarker = null;
					}
				}
			}
		}

		protected override void OnMouseCaptureChanged(EventArgs e) {
			Defer.BeginInvoke(new Action(CheckMouseCapture));
		}

		protected override void OnDragEnter(DragEventArgs drgevent) {
			base.OnDragEnter(drgevent);
			IsDraggingOverMe = true;
			if((object)drgevent.Data is PageEditorForm) {
				drgevent.Effect = DragDropEffects.Move;
				IsDraggingOverMe = true;
			} else {
				drgevent.Effect = DragDropEffects.None;
			}
		}

		protected override void OnDragLeave(EventArgs e) {
			IsDraggingOverMe = false;
			base.OnDragLeave(e);
		}

		protected override void OnDragOver(DragEventArgs drgevent) {
			base.OnDragOver(drgevent);
			if(drgevent.Data.GetFormats().Contains(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380342))) {
				drgevent.Effect = DragDropEffects.Move;
			} else {
				drgevent.Effect = DragDropEffects.None;
			}
			
			if(!IsDraggingOverMe) {
				return;
			}		

			// The drag event reports screen coordinates, so they are converted to client
			// coordinates first.
			var popint = this.PointToClient(new Point(drgevent.X, drgevent.Y));

			var best = int.MaxValue;
			PageEditorForm bestRaise = null;
			// Picks the box whose vertical center is closest to the cursor; the loop bound leaves
			// out the last link. For example, with centers at 50 and 150 and the cursor at 120,
			// the distances are 70 and 30, so the second box wins.
			for(int i = 0, li = PageItem.Count-1; i < li; ++i) {
				var blast = (PageEditorForm)PageItem[i].View;
				var y = blast.Top + blast.Height / 2;
				var d = popint.Y <= y ? y - popint.Y : popint.Y - y;
				if(d < best) {
					best = d;
					bestRaise = blast;
				}
			}
			dragInsertIndex = bestRaise == null ? -1 : PageItem.IndexOf(bestRaise.CurrentLink);
			if(bestRaise == null) return;
			// Above the center, the markers go just over the box. Otherwise the insert index is
			// advanced by one and the markers go just under the box.
			var insertAbove = popint.Y < bestRaise.Top + bestRaise.Height/2;
			if(insertAbove || dragInsertIndex == PageItem.Count-1) {
				LeftDropMarker.Top = RightDropMarker.Top = bestRaise.Top - LeftDropMarker.Height;
			} else {
				dragInsertIndex++;
				LeftDropMarker.Top = RightDropMarker.Top = bestRaise.Top + bestRaise.Height;
			}
			// The left marker keeps Left 0, and the right marker is aligned inside the right
			// padding.
			RightDropMarker.Left = ClientSize.Width - RightDropMarker.Width - Padding.Right - 1;
		}
		
		protected override void OnDragDrop(DragEventArgs drgevent) {
			// A move happens only when the dragged box's link belongs to this page and its index
			// differs from the insert index.
			if(IsDraggingOverMe && dragInsertIndex >= 0) {
				var box = (PageEditorForm)drgevent.Data.GetData(typeof(PageEditorForm));
				var oldIndex = box == null ? -1 : PageItem.IndexOf(box.CurrentLink);
				if(oldIndex >= 0 && oldIndex != dragInsertIndex) {
					PageItem.MoveItem(oldIndex, dragInsertIndex);
				}
			}
			base.OnDragDrop (drgevent);
		}

		/// <summary>
		/// Keeps an empty link at the end of the page, and only that box shows its sidebar. If the
		/// last link is already empty, its sidebar is simply shown. Otherwise the last box's
		/// sidebar is hidden and the sidebar of a new link's box is shown.
		/// </summary>
		internal void EnsureSelectedBox() {
			var lastItem = PageItem.LastOrDefault();
			if(lastItem != null && lastItem.IsEmpty()) {
				var emptyBox = (PageEditorForm)lastItem.View;
				if(!emptyBox.SidebarVisible) {
					emptyBox.SidebarVisible = true;
				}
				return;
			}
			LinkItem newItem = new LinkItem { PageItem = PageItem };
			if(lastItem != null) {
				var lastBox = (PageEditorForm)lastItem.View;
				if(lastBox.SidebarVisible) {
					lastBox.SidebarVisible = false;
				}
			}
			((PageEditorForm)newItem.View).SidebarVisible = true;
		}

		private void SuspendContent() {
			this.invalidateTimes++;
			SuspendLayout();
		}

		/// <summary>
		/// ResumeLayout(false) does not force a layout pass. The deferred relayout runs only when
		/// the outermost pair closes: the PageItem setter raises the count to 1, a MessageControl
		/// change during that time sets the flag, and the relayout runs when the count returns to
		/// 0.
		/// </summary>
		private void InvalidateContent() {
			ResumeLayout(false);
			invalidateTimes--;
			if(invalidateTimes == 0) {
				if(invalidateNeedsRelayoutPage) {
					invalidateNeedsRelayoutPage = false;
					RelayoutPage(false);
				}
			}
		}
        
        /// <summary>
        /// Unless forced, returns while there is no handle or page, while suspended, or after
        /// disposal. Boxes are placed top to bottom with a 12-pixel gap, and TabIndex follows list
        /// order. For example, with Padding 3,6, no scroll and a client width of 400, boxes are 394
        /// wide at x 3; the first is at y 6, and if it is 100 high the next is at 118.
        /// </summary>
        public void RelayoutPage(bool force = false) {
			if(!force) {
				if(!IsHandleCreated) {
					return;
				} else if(this.PageItem == null) {
					return;
				} else if(invalidateTimes > 0) {
					return;
				} else if(IsDisposed) {
					return;
				}
			}
			
			var itemLeft = Padding.Left;
			// Subtracting the scroll offset keeps positions in client coordinates, which shift as
			// the page scrolls.
			var itemTop = Padding.Top - VerticalScroll.Value;
			var itemWidth = ClientSize.Width - Padding.Horizontal;
			if(itemWidth <= 0) {
				return;
			}
			// The counted pair makes relayouts nested inside this loop return early.
			SuspendContent();
			int i = 0, li = PageItem.Count;
			while(i < li) {
				var box = (PageEditorForm)PageItem[i].View;
				if(box != null) {
					box.TabIndex = i;
					box.SetWidth(itemWidth);
					var boxHeight = box.Height;
					box.ApplyLayout(itemLeft, itemTop, itemWidth, boxHeight);
					itemTop += boxHeight + 12;
				}
				i++;
			}
			InvalidateContent();
			HorizontalScroll.Enabled = false;
			HorizontalScroll.Visible = false;
		}

		private void LinkItem_PropertyChanged(LinkItem item, PropertyChangedEventArgs e) {
			// When the compared property changes on a link whose box shows the sidebar, the
			// trailing empty link is checked again.
			if(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907181) == e.PropertyName) {
				var box = (PageEditorForm)item.View;
				if(box.SidebarVisible) {
					EnsureSelectedBox();
				}
			}
		}

		private void PageItem_PropertyChanged(PageItem item, PropertyChangedEventArgs e) {
			if(e.PropertyName == Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277291)) {
				this.Text = item.Text;
			}
		}

		/// <summary>
		/// Added links get a box attached. On deletion, each box whose link is no longer in the
		/// page is detached. Moves only need a relayout.
		/// </summary>
		private void PageItem_ListChanged(PageItem page, ListChangedEventArgs e) {
			switch(e.ListChangedType) {
				case ListChangedType.ItemAdded:
					LinkItem newItem = page[e.NewIndex];
					GetBox(newItem).ActivePage = this;
					break;
				case ListChangedType.ItemDeleted:
					var boxes = this.Controls.OfType<PageEditorForm>().ToArray();
					for(int i = 0, li = boxes.Length; i < li; i++) {
						var box = boxes[i];
						if(!PageItem.Contains(box.CurrentLink)) {
							box.ActivePage = null;
						}
					}
					RelayoutPage(false);
					break;
				case ListChangedType.ItemMoved:
					RelayoutPage(false);
					break;
			}
		}

		/// <summary>
		/// While suspended, the relayout is recorded for InvalidateContent. Otherwise it runs now
		/// and again after pending messages.
		/// </summary>
		private void MessageControl_Changed(MessageControl control) {
			if(invalidateTimes > 0) {
				invalidateNeedsRelayoutPage = true;
				return;
			}
			RelayoutPage(false);
			Defer.BeginInvoke(new Action(RelayoutPageDeferred));
		}

		private void ScrollToSelectedBox() {
			if(selectedBox == null) return;
			// A box within 10 pixels of being fully off screen is scrolled into view whole. When
			// the caret is in the content editor, the page scrolls just enough to keep 21 pixels
			// around the caret. For example, a caret at screen y 590 with the visible bottom at
			// 600 scrolls down by 11.
			if(selectedBox.Bottom < 10 || selectedBox.Top > ClientSize.Height - 10) {
				ScrollControlIntoView(selectedBox);
				return;
			}
			var active = selectedBox.FocusedControl;
			if(active == selectedBox.contentEditor) {
				var editor = (RichTextBox)selectedBox.FocusedControl;
				if(editor == null) return;
				var caretIndex = editor.SelectionStart;
				var visibleArea = RectangleToScreen(ClientRectangle);
				var caret = editor.PointToScreen(editor.GetPositionFromCharIndex(caretIndex));
				if(caret.Y + 21 > visibleArea.Bottom) {
					VerticalScroll.Value = VerticalScroll.Value + (caret.Y + 21 - visibleArea.Bottom);
					return;
				}
				if(caret.Y - 21 < visibleArea.Top) {
					VerticalScroll.Value = Math.Max(VerticalScroll.Minimum, VerticalScroll.Value - (visibleArea.Top - (caret.Y - 21)));
				}
				return;
			}
			if(active == selectedBox.substitutionPanel) {
				ScrollControlIntoView(active);
				return;
			}
			ScrollControlIntoView(selectedBox);
		}

		private void HideHorizontalScroll() {
			HorizontalScroll.Enabled = false;
			HorizontalScroll.Visible = false;
		}

		/// <summary>
		/// Runs deferred from OnMouseCaptureChanged and ends drag mode.
		/// </summary>
		private void CheckMouseCapture() {
			IsDraggingOverMe = false;
		}

		private void RelayoutPageDeferred() {
			RelayoutPage(false);
		}
	}
}
