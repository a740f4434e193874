/*
 * Stacks MessageControl items vertically on a DevExpress tab page and passes messages between them
 * and a parent aggregator. RaiseMessage acts on three message ids, which activate a control,
 * relayout the page or check scrolling, and then passes the message up through EventRaiseMessage;
 * the Aggregator setter subscribes the parent's RaiseMessage to that event. RelayoutPage sizes
 * every item to the page width, and a nesting counter holds back one relayout until the outermost
 * update ends. Scroll checks are handed to Defer and keep the active item, or its text caret, in
 * view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using DevExpress.XtraTab;
using Localization;

namespace WebLinkCollection
{
	public class TabPageView : XtraTabPage, IMessages
	{
		#region Events

		private Action<MessageInfo> _event;
		public event Action<MessageInfo> EventRaiseMessage
		{
			add
			{
				// Lock-free subscribe: combine with a snapshot and retry if another thread changed
				// _event in between, so no concurrent add or remove is lost.
				Action<MessageInfo> oldValue, newValue;
				do
				{
					oldValue = _event;
					newValue = (Action<MessageInfo>)Delegate.Combine(oldValue, value);
				}
				while (System.Threading.Interlocked.CompareExchange<Action<MessageInfo>>(ref _event, newValue, oldValue) != oldValue);
			}
			remove
			{
				Action<MessageInfo> oldValue, newValue;
				do
				{
					oldValue = _event;
					newValue = (Action<MessageInfo>)Delegate.Remove(oldValue, value);
				}
				while (System.Threading.Interlocked.CompareExchange<Action<MessageInfo>>(ref _event, newValue, oldValue) != oldValue);
			}
		}
		public void RaiseMessage(MessageInfo info)
		{
			switch (info.Id)
			{
				case 799572874:
					SetActivePage(info.Object as MessageControl);
					CheckAutoscroll();
					info.Handled = true;
					break;

				case 1455072055:
					RaiseButtonEdit_OnSelectedChanged((MessageControl)info.Object);
					info.Handled = true;
					break;

				case 1526800790:
					CheckAutoscroll();
					info.Handled = true;
					break;
			}

			// Forwarding stops only when the message asks for a single handler and one has taken
			// it, or when OneLevel limits it to this page.
			if (!info.OneHandler || !info.Handled)
			{
				if (!info.OneLevel)
				{
					if (_event != null)
					{
						_event(info);
					}
				}
			}
		}
		#region IMessages Members

		private IMessages _aggregator;
		/// <summary>
		/// The picture on the page's tab.
		/// </summary>
		public System.Drawing.Image ImageSource
		{
			get { return Image; }
			set { Image = value; }
		}

		public IMessages Aggregator
		{
			get
			{
				return _aggregator;
			}
			set
			{
				// Unsubscribes the old parent before subscribing the new one, so each message goes
				// to at most one aggregator; assigning null detaches, as Dispose does.
				if (value != _aggregator)
				{
					IMessages tmp = _aggregator;
					_aggregator = value;

					if (tmp != null)
					{
						this.EventRaiseMessage -= tmp.RaiseMessage;
					}

					if (_aggregator != null)
					{
						this.EventRaiseMessage += _aggregator.RaiseMessage;
					}
				}
			}
		}
		#endregion
		#endregion

		#region selected link
		private MessageControl _activePage;

		internal MessageControl GetActivePage()
		{
			return _activePage;
		}

		/// <summary>
		/// Moves tracking from the old active control to the new one and makes it the selected
		/// control too; clearing to null leaves the selection unchanged.
		/// </summary>
		internal void SetActivePage(MessageControl value)
		{
			if (value != _activePage)
			{
				MessageControl tmp = _activePage;
				_activePage = value;

				if (tmp != null)
				{
					tmp.SetTracking(false);
				}

				if (_activePage != null)
				{
					_activePage.SetTracking(true);
					SetSelectedPage(_activePage);
				}
			}
		}

		private MessageControl _selectedPage;

		internal MessageControl GetSelectedPage()
		{
			return _selectedPage;
		}

		/// <summary>
		/// Calls SetDirty(false) on the previous selection and SetDirty(true) on the new one, so at
		/// most one control has it set.
		/// </summary>
		internal void SetSelectedPage(MessageControl value)
		{
			if (value != _selectedPage)
			{
				MessageControl tmp = _selectedPage;
				_selectedPage = value;

				if (tmp != null)
				{
					tmp.SetDirty(false);
				}

				if (_selectedPage != null)
				{
					_selectedPage.SetDirty(true);
				}
			}
		}

		public void CheckAutoscroll()
		{
			Defer.BeginInvoke(new Action(FormSafeCheckAutoScroll));
		}

		/// <summary>
		/// Chooses a focus target in order: nothing if a control is active, else the selected
		/// control, else the first PageEditorForm child.
		/// </summary>
		public void CheckSelectedBox()
		{
			if (GetActivePage() != null)
			{
				return;
			}

			if (GetSelectedPage() != null)
			{
				GetSelectedPage().Select();
				return;
			}

			PageEditorForm b = this
				.Controls.OfType<PageEditorForm>().FirstOrDefault();
			if (b != null)
			{
				b.Select();
				return;
			}
		}
		#endregion

		#region Focus
		public bool Focus()
		{
			base.Focus();
			CheckSelectedBox();

			var activePage = GetActivePage();

			if (activePage != null && !activePage.Focused)
			{
				GetActivePage().Focus();
			}
			// Reports whether focus ended up inside the page rather than on the page itself.
			return base.ContainsFocus;
		}
		#endregion

		#region Layout & Resize

		/// <summary>
		/// Nesting depth of Begin/EndLayoutUpdateMode calls; while it is above zero, relayout
		/// requests only set NeedRelayout.
		/// </summary>
		protected int LayoutUpdateMode;
		protected bool NeedRelayout;

		protected void BeginLayoutUpdateMode()
		{
			LayoutUpdateMode++;
			this.SuspendLayout();
		}

		protected void EndLayoutUpdateMode()
		{
			// Resumes layout before decrementing; the pending relayout runs once the counter is
			// back at zero.
			this.ResumeLayout(true);
			LayoutUpdateMode--;

			if (LayoutUpdateMode == 0)
			{
				if (NeedRelayout)
				{
					NeedRelayout = false;
					RelayoutPage();
				}
			}
		}

		/// <summary>
		/// Passing force skips the handle, nesting and disposed checks.
		/// </summary>
		public virtual void RelayoutPage(bool force = false)
		{
			if (!force)
			{
				if (!this.IsHandleCreated)
				{
					return;
				}

				if (LayoutUpdateMode > 0)
				{
					return;
				}

				if (this.IsDisposed)
				{
					return;
				}
			}

			var x = this.Padding.Left;
			// Starting at the top padding minus the scroll offset places items in scrolled client
			// coordinates; with top padding 6 and no scroll, items 40 and 30 high land at y=6 and
			// y=58 because of the 12-pixel gap.
			var h = this.Padding.Top - this.VerticalScroll.Value;
			var itemWidth = this.Size.Width - this.Padding.Horizontal;

			if (itemWidth <= 0)
			{
				return;
			}

			BeginLayoutUpdateMode();
			var count = this.Controls.Count;
			// TabIndex follows the child's position in Controls, counting children that are not
			// MessageControl.
			for (var i = 0; i < count; i++)
			{
				var control = this.Controls[i] as MessageControl;
				if (control == null)
				{
					continue;
				}
				
				control.TabIndex = i;
				// Width is set first so the control can settle its Height, which the bounds then
				// reuse.
				control.SetWidth(itemWidth);
				var itemHeight = control.Height;
				control.SetBounds(x, h, itemWidth, itemHeight);
				h += itemHeight + 12;
			}
			EndLayoutUpdateMode();
			HorizontalScroll.Enabled = false;
			HorizontalScroll.Visible = false;
		}
		#endregion

		#region Scroll Autoscroll
		private void RaiseButtonEdit_OnSelectedChanged(MessageControl sender)
		{
			// Inside a layout update the relayout is only flagged; EndLayoutUpdateMode runs it
			// later.
			if (LayoutUpdateMode > 0)
			{
				NeedRelayout = true;
				return;
			}

			RelayoutPage();
			// A second relayout is queued through Defer after the immediate one.
			Defer.BeginInvoke(new Action(FormSafeRelayout));
		}

		private void FormSafeRelayout()
		{
			RelayoutPage();
		}

		private void FormSafeCheckAutoScroll()
		{
			if (_activePage == null)
			{
				return;
			}

			// Selected control is too small or wider than view
			if (_activePage.Height < 10 || _activePage.Width > this.Size.Width - 10)
			{
				ScrollControlIntoView(_activePage);
				return; 
			}

			Control primaryControl = _activePage.GetPrimaryControl();
			RichTextBox textBox = primaryControl as RichTextBox;
			if (textBox == null)
			{
				if (primaryControl != null)
				{
					ScrollControlIntoView(primaryControl);
					return;
				}

				ScrollControlIntoView(_activePage);
				return;
			}

			var selectionStart = textBox.SelectionStart;
			var visibleArea = this.RectangleToScreen(this.ClientRectangle);
			// Screen Y of the caret, compared against the page's visible area on screen.
			var y = textBox.PointToScreen(textBox.GetPositionFromCharIndex(selectionStart)).Y;

			var scrollBreakPoint = 21;

			// Keeps 21 pixels of margin: a caret at 500 with the visible bottom at 510 gives 521 >
			// 510, so the scroll value grows by 11.
			if (y + scrollBreakPoint > visibleArea.Bottom)
			{
				DevExpress.XtraEditors.VerticalScroll p = this.VerticalScroll;
				p.Value = p.Value + (y + scrollBreakPoint - visibleArea.Bottom);
				return; 
			}

			// The mirror case shifts the scroll back until the caret sits 21 pixels below the
			// visible top.
			if (y - scrollBreakPoint < visibleArea.Top)
			{
				DevExpress.XtraEditors.VerticalScroll p = this.VerticalScroll;
				p.Value = p.Value - (visibleArea.Top - (y - scrollBreakPoint));
				return; 
			}
		}

		#endregion

		#region OnEvents
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
		}


		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
		}
		
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			RelayoutPage();
		}

		/// <summary>
		/// Scrollbars appearing or disappearing change the usable width, so items are laid out
		/// again.
		/// </summary>
		protected override void AdjustFormScrollbars(bool displayScrollbars)
		{
			base.AdjustFormScrollbars(displayScrollbars);
			RelayoutPage();
		}
		#endregion


		public TabPageView()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.DoubleBuffered = true;
			this.AutoSize = false;
			this.AutoScroll = true;
			// Left and right padding of 3 make items 6 pixels narrower than the page, and vertical
			// padding of 6 offsets the first item.
			this.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.TabStop = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Detaches from the aggregator and clears editors' ActivePage before removing the
			// controls, which are then disposed with the page; a page that is only finalized (one a
			// refresh or another source dropped) leaves its controls alone.
			if (disposing)
			{
				this.Aggregator = null;
				var _items = this.Controls.OfType<PageEditorForm>().ToArray();
				for (int i = 0; i < _items.Length; i++)
				{
					_items[i].ActivePage = null;
				}
				var controls = this.Controls.Cast<Control>().ToArray();
				this.Controls.Clear();
				for (int i = 0; i < controls.Length; i++)
				{
					controls[i].Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
