/*
 * Shows one link entry inside a tab page: a bold title box above a read-only rich text box that
 * holds the link text, plus a context menu to copy the entry or the link under the caret. The
 * constructor builds the controls, sets fonts and drag handlers, then loads the text through
 * SetLinkText, which also rebuilds the fragment list that FindFragmentAtSelection searches. When
 * the text content resizes, the text box grows, and SetHeight then grows this control; a depth
 * counter stops nested height updates. ArrangeEditors indents both editors by the nesting level.
 * Link clicks and menu actions turn the character under the pointer or caret into a link and pass
 * it on, either through a deferred call or a raised message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALVETO;


namespace Localization {
	sealed partial class LinkEditorForm : MessageControl, CALVETO.Localization.IComponentsPublisher {
		MainForm2 mainForm;
		TabPageList tabPages;
		string linkText;
		/// <summary>
		/// Positions in this collection refer to contentBox text, so it must be rebuilt from the
		/// same string every time that text is loaded.
		/// </summary>
		WebLinkCollection.LinkTextFragmentsCollection fragments;
		/// <summary>
		/// Nesting level, -1 until the constructor sets it; ArrangeEditors indents by 24 pixels per
		/// level, so level 2 gives 48.
		/// </summary>
		int level = -1;
		bool isFirstLine = true, isLastLine = true;
		int caretLine, lastCaretLine;
		/// <summary>
		/// resizeDepth and textRestoreDepth count re-entry into their handlers; lastAddressHeight
		/// lets OnAddressSizeChanged ignore width-only changes.
		/// </summary>
		int resizeDepth, lastLine, lastAddressHeight, textRestoreDepth;

		/// <summary>
		/// Returns null when the parent is not a tab page view, so callers must check.
		/// </summary>
		public WebLinkCollection.TabPageView GetDirty() => this.Parent as WebLinkCollection.TabPageView;
		public void SetActiveTab(WebLinkCollection.TabPageView tabPage) => this.Parent = tabPage;
		public int GetSecondaryControl() => this.level;

		public void SetSearchText(string text) => this.addressBox.Text = text;

		/// <summary>
		/// Stores the text after one substring replacement, then loads the box and the fragments
		/// from that same string, so fragment positions match the box. A null argument throws at
		/// Replace.
		/// </summary>
		public void SetLinkText(string text) {
			this.linkText = text.Replace(
				Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921564),
				Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836303));
			this.contentBox.Text = this.linkText;
			this.fragments.Update(this.linkText);
		}

		/// <summary>
		/// Returns the first fragment whose span touches the selection, inclusive at both ends:
		/// with the caret at 10, a fragment at Position 4 with Length 6 matches (4 &lt;= 10 and 10
		/// &gt;= 10). Returns null when none matches.
		/// </summary>
		WebLinkCollection.LinkTextFragment FindFragmentAtSelection() {
			int start = this.contentBox.SelectionStart;
			int length = this.contentBox.SelectionLength;
			return this.fragments.FirstOrDefault(fragment => fragment.Position <= start + length && fragment.Position + fragment.Length >= start);
		}

		/// <summary>
		/// The fragment collection must exist before SetLinkText runs near the end. Layout stays
		/// suspended so that font and size changes are laid out once.
		/// </summary>
		public LinkEditorForm(MainForm2 mainForm, TabPageList tabPages, int level, string title, string text) {
			this.mainForm = mainForm;
			this.tabPages = tabPages;
			this.level = level;
			this.NotifyHeight = true;
			this.fragments = new WebLinkCollection.LinkTextFragmentsCollection(this);
			this.SuspendLayout();
			this.InitializeComponent();
			Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 111, 790, 829);
			this.SetSearchText(title);
			this.addressBox.LookAndFeel.SkinName = AppSettings.ame;
			this.addressBox.GotFocus += this.OnAddressGotFocus;
			this.contentBox.Font = this.mainForm.controller.ႣႣ().ႰႼ();
			this.addressBox.Font = new Font(this.contentBox.Font.FontFamily, this.contentBox.Font.Size + 2f, FontStyle.Bold);
			this.addressBox.Font = new Font(Extenders.ProcessStartCommand.GetCaptionFont(1010, 899).FontFamily, Microsoft.WindowsAPICodePack.Shell.ShellSavedSearchCollection.Ⴄ(902, 916).Size + 1f);
			this.contentBox.Font = new Font(Microsoft.WindowsAPICodePack.Shell.ShellSavedSearchCollection.Ⴄ(847, 861).FontFamily, Microsoft.WindowsAPICodePack.Shell.ShellSavedSearchCollection.Ⴄ(343, 325).Size + 1f);
			this.contentBox.AllowDrop = true;
			this.contentBox.EnableAutoDragDrop = true;
			// Drag-enter and drag-over share one handler.
			this.contentBox.DragEnter += WebLinkCollection.DragDropHelper.RichTextBox_DragEnter;
			this.contentBox.DragOver += WebLinkCollection.DragDropHelper.RichTextBox_DragEnter;
			this.contentBox.DragDrop += WebLinkCollection.DragDropHelper.RichTextBox_DragDrop;
			this.contentBox.GotFocus += this.OnContentGotFocus;
			this.SetLinkText(text);
			this.contentBox.GiveFeedback += this.OnContentGiveFeedback;
			// The static handler cancels every drag that starts from this box, while drops into it
			// are still handled by the DragDrop handler above.
			this.contentBox.QueryContinueDrag += OnContentQueryContinueDrag;
			this.ResumeLayout();
		}

		/// <summary>
		/// ShowContent is posted rather than run inline, and only when the control becomes visible.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			Action action = null;
			base.OnVisibleChanged(e);
			if (this.Visible) action = this.ShowContent;
			if (action != null) CALVETO.Defer.Post(action, 0L);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// Draws a line along the top edge and a 5x5 dot to the left of the title box, centred
			// vertically: Top + Height/2 - 2.
			e.Graphics.DrawLine(AppSettings.amd, new Point(this.Left - 6, 0), new Point(6, 0));
			e.Graphics.FillEllipse(AppSettings.Ⴓ, new Rectangle(this.addressBox.Left - 8, this.addressBox.Top + this.addressBox.Height / 2 - 2, 5, 5));
		}
		void OnAddressGotFocus(object sender, EventArgs e) => this.SetPrimaryControl(this.addressBox);
		void OnAddressEnter(object sender, EventArgs e) => this.SetPrimaryControl(this.addressBox);
		void OnAddressValidating(object sender, System.ComponentModel.CancelEventArgs e) {}

		/// <summary>
		/// Finds the caret line and the last line. For single-line text both flags are true. The
		/// same values are pushed into the box's showLinkTooltips and highlightLinks.
		/// </summary>
		void UpdateCaretLines() {
			this.lastLine = this.contentBox.GetLineFromCharIndex(this.contentBox.TextLength);
			this.caretLine = this.contentBox.GetLineFromCharIndex(this.contentBox.SelectionStart);
			this.isFirstLine = this.contentBox.showLinkTooltips = this.caretLine <= 0;
			this.isLastLine = this.contentBox.highlightLinks = this.caretLine >= this.lastLine;
			if (this.caretLine != this.lastCaretLine) {
				this.lastCaretLine = this.caretLine;
			}
		}

		/// <summary>
		/// Gives the text box the width left after its offset, minus 2: a width of 541 with Left 0
		/// gives 539.
		/// </summary>
		protected internal override int SetWidth(int width) {
			int contentWidth = width - this.contentBox.Left - 2;
			if (this.contentBox.Width != contentWidth) {
				this.contentBox.Width = contentWidth;
			}
			return base.SetWidth(width);
		}
		/// <summary>
		/// Ignores its argument and derives the height from the text box: a top of 39 and a height
		/// of 36 give 75 + 10 = 85, with 64 as the floor. The base is called only on a change.
		/// </summary>
		protected internal override int SetHeight(int height = -1) {
			int newHeight = this.contentBox.Bottom + 10;
			if (newHeight < 64)
				newHeight = 64;
			if (newHeight != this.Height) {
				base.SetHeight(newHeight);
			}
			return this.Height;
		}

		void ArrangeEditors() {
			// Both editors shift right by the level indent; the text box is moved below the title
			// box plus its top margin.
			int indent = this.GetSecondaryControl() * 24;
			int addressLeft = indent + this.addressBox.Margin.Left;
			if (this.addressBox.Left != addressLeft) {
				this.addressBox.SetBounds(addressLeft, this.addressBox.Margin.Top, this.Size.Width - addressLeft, this.addressBox.Height);
			}
			if (this.contentBox.Left != indent + this.contentBox.Margin.Left) {
				this.contentBox.Left = indent;
			}
			if (this.contentBox.Top != this.addressBox.Bottom + this.contentBox.Margin.Top) {
				this.contentBox.Top = this.addressBox.Bottom + this.contentBox.Margin.Top;
			}
		}

		/// <summary>
		/// An empty box that is shrinking is left alone. Otherwise the height becomes content + 2,
		/// with a floor of 36 (50 gives 52). Setting Height can raise this event again, so only the
		/// outermost call resizes the control.
		/// </summary>
		void OnContentsResized(object sender, ContentsResizedEventArgs e) {
			this.UpdateCaretLines();
			if (e.NewRectangle.Height < this.contentBox.Size.Height && this.contentBox.TextLength == 0)
				return;
			this.resizeDepth++;
			int height = e.NewRectangle.Height + 2;
			if (height < 36)
				height = 36;
			if (this.contentBox.Height != height) {
				this.contentBox.Height = height;
				if (this.resizeDepth <= 1)
					this.SetHeight(-1);
			}
			this.resizeDepth--;
		}

		void OnContentGotFocus(object sender, EventArgs e) => this.SetPrimaryControl(this.contentBox);
		void OnContentEnter(object sender, EventArgs e) => this.SetPrimaryControl(this.contentBox);
		void OnContentSelectionChanged(object sender, EventArgs e) {
			this.UpdateCaretLines();
			// Asks the hosting tab page to autoscroll only when the caret is collapsed, not while
			// a range is selected.
			if (this.contentBox.SelectionLength == 0) {
				var tabPage = this.GetDirty();
				if (tabPage != null) tabPage.CheckAutoscroll();
			}
		}

		/// <summary>
		/// Locates the link from the cursor position instead of the event text. The last regex
		/// match that covers that index (inclusive) wins, and the caret moves to its end. Opening
		/// is deferred.
		/// </summary>
		void OnContentLinkClicked(object sender, LinkClickedEventArgs e) {
			Lucene.Net.Search.Explanation.Ⴄ(this, 600, 585);
			string url = null;
			var point = this.contentBox.PointToClient(Cursor.Position);
			int index = this.contentBox.GetCharIndexFromPosition(point);
			var regex = new Regex(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833455), RegexOptions.IgnoreCase);
			var matches = regex.Matches(this.contentBox.Text);
			foreach (Match match in matches) {
				if (match.Index > index) continue;
				if (match.Index + match.Length < index) continue;
				this.contentBox.Select(match.Index + match.Length, 0);
				url = match.Value;
			}
			if (url != null) CALVETO.Defer.Post(() => this.TryOpenLink(url), 0L);
		}

		/// <summary>
		/// Failures while opening are discarded, so the deferred callback never throws.
		/// </summary>
		void TryOpenLink(string url) {
			try {
				var helper = new WebLinkCollection.URLHelper(url, this.mainForm.ActiveBrowser(), null, null);
				helper.TryOpenLink();
			} catch {
			}
		}

		/// <summary>
		/// Registered in InitializeComponent as the box's open-link handler; it raises the message
		/// with this control as its object and swallows handler exceptions. RaiseCopyMessage below
		/// works the same way for copy.
		/// </summary>
		void RaiseOpenLinkMessage() {
			try {
				this.RaiseMessage(new CALVETO.Framework.MessageInfo() {
					Id = 1598432010,
					Object = this,
					OneHandler = true
				});
			} catch {
			}
		}

		void RaiseCopyMessage() {
			try {
				this.RaiseMessage(new CALVETO.Framework.MessageInfo() {
					Id = 191899289,
					Object = this,
					OneHandler = true
				});
			} catch {
			}
		}

		void OnContentKey(Keys key) {
			if (key == Keys.F2)
				this.addressBox.Focus();
		}

		/// <summary>
		/// An existing selection is copied as is. Otherwise the caret must lie within the
		/// fragment's link span (inclusive), which is then selected and copied. For Position 10,
		/// LinkStart 3 and LinkLength 5, a caret at 13 through 18 selects 13 with length 5. The
		/// selection stays on the link afterwards.
		/// </summary>
		void OnCopyEntryClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (this.contentBox.SelectionLength != 0) {
				this.contentBox.Copy();
				return;
			}
			var fragment = this.FindFragmentAtSelection();
			if (fragment != null && this.contentBox.SelectionStart >= fragment.Position + fragment.LinkStart &&
				this.contentBox.SelectionStart <= fragment.Position + fragment.LinkStart + fragment.LinkLength)
			{
				this.contentBox.Select(fragment.Position + fragment.LinkStart, fragment.LinkLength);
				this.contentBox.Copy();
			}
		}
		void OnFollowLinkClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {}

		void OnCopyLinkClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			var fragment = this.FindFragmentAtSelection();
			// Passes a null link when no fragment is under the selection.
			var link = fragment != null ? fragment.Link : null;
			ShortcutWizardForm.Ⴓ(link, this.mainForm.controller.ႣႭ(), this.mainForm.controller);
		}

		void OnAddressSizeChanged(object sender, EventArgs e) {
			if (this.addressBox.Height == this.lastAddressHeight)
				return;
			this.lastAddressHeight = this.addressBox.Height;
			this.ArrangeEditors();
		}

		/// <summary>
		/// A right-click on the last character counts as the end of the text (index 19 of 20
		/// becomes 20). A click outside the current selection collapses the caret there, so the
		/// copy actions use the clicked point. A click inside the selection keeps it.
		/// </summary>
		void OnQueryShowPopupMenu(object sender, DevExpress.XtraBars.QueryShowPopupMenuEventArgs e) {
			var point = this.contentBox.PointToClient(e.Position);
			int index = this.contentBox.GetCharIndexFromPosition(point);
			if (index == this.contentBox.TextLength - 1) { index = this.contentBox.TextLength; }
			if (index < this.contentBox.SelectionStart || index >= this.contentBox.SelectionStart + this.contentBox.SelectionLength)
				this.contentBox.Select(index, 0);
			this.contentBox.Focus();
		}

		void OnContentTextChanged(object sender, EventArgs e) {
			if (this.textRestoreDepth != 0)
				return;
			// The guard stops the reassignment below from re-entering this handler.
			this.textRestoreDepth++;
			if (Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.MatchStrings(this.contentBox.Text, this.linkText, 659, 703)) {
				this.contentBox.Text = this.linkText;
			}
			this.textRestoreDepth--;
		}

		void OnContentGiveFeedback(object sender, GiveFeedbackEventArgs e) {
			// Every drag-feedback event resets all tab pages.
			this.tabPages.ResetAll();
		}

		static void OnContentQueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
			e.Action = DragAction.Cancel;
		}

		void ShowContent() {
			this.contentBox.Visible = true;
			// Recomputes the height once the box is visible, then repaints at once.
			this.SetHeight(-1);
			this.Refresh();
		}
	}
}
