/*
 * Extends the WinForms rich text box so keys and toolbar or menu commands act on web links found
 * in its text. ProcessCmdKey routes Up, Down and F2 to handlers added through the Attach methods.
 * PageUp, PageDown and the Ctrl+B/I/O/U style toggles work only while IsSuspended is true. The
 * link commands share one pattern: they use a supplied LinkTextFragmentsCollection, or build one
 * from the current Text, then take the fragment at the caret or those overlapping the selection.
 * Several commands wrap their work in an empty catch, so any exception there is silently ignored.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using System.Drawing;
using System.Text.RegularExpressions;

using DevExpress.XtraBars;

using CALVETO;

using WebLinkCollection;
using static WebLinkCollection.Browsers;

using StringDecoder = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
	/// <summary>
	/// Rich text box with link handling and font style shortcuts
	/// </summary>
	sealed internal class LinkRichTextBox: RichTextBox
	{
		/// <summary>
		/// When false, the Up key no longer raises the open-link handler and falls through to the
		/// base key processing.
		/// </summary>
		public bool showLinkTooltips = true;
		/// <summary>
		/// Defaults to false, so the Down key moves the caret as usual until this is set and a copy
		/// handler is attached.
		/// </summary>
		public bool highlightLinks;

		#region Event delegates
		/// <summary>
		/// Receives F2 in every mode, but PageUp and PageDown only while IsSuspended is true.
		/// </summary>
		private Action<Keys> keyHandler; // Handler for forwarded keys
		private Action openLinkHandler; // Raised on the Up key
		private Action copyHandler; // Raised on the Down key
		#endregion

		/// <summary>
		/// False by default, so PageUp/PageDown forwarding and the style shortcuts start disabled.
		/// </summary>
		private bool isSuspended;

		/// <summary>
		/// Gets or sets a flag enabling the dialog key shortcuts
		/// </summary>
		public bool IsSuspended
		{
			get { return isSuspended; }
			set { isSuspended = value; }
		}

		/// <summary>
		/// Adds a handler for forwarded keys
		/// </summary>
		public void AttachKeyHandler(Action<Keys> handler)
		{
			// Lock-free add: combine with a snapshot and publish only if the field still holds
			// that snapshot. If another thread changed it meanwhile, CompareExchange returns the
			// newer value and the loop retries with it, so no concurrently attached handler is
			// lost.
			Action<Keys> current = keyHandler;
			Action<Keys> previous;
			do
			{
				previous = current;
				Action<Keys> combined = (Action<Keys>)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref keyHandler, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Adds a handler raised on the Up key
		/// </summary>
		public void AttachOpenLinkHandler(Action handler)
		{
			// Same compare-and-swap retry loop as AttachKeyHandler, applied to the open-link
			// delegate.
			Action current = openLinkHandler;
			Action previous;
			do
			{
				previous = current;
				Action combined = (Action)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref openLinkHandler, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Adds a handler raised on the Down key
		/// </summary>
		public void AttachCopyHandler(Action handler)
		{
			// Same compare-and-swap retry loop as AttachKeyHandler, applied to the copy delegate.
			Action current = copyHandler;
			Action previous;
			do
			{
				previous = current;
				Action combined = (Action)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref copyHandler, combined, previous);
			}
			while (current != previous);
		}

		#region Keyboard handling
		/// <summary>
		/// Processes a command key
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true consumes the key, so the caret does not move on a handled Up or Down.
			// When a case's condition fails, the key reaches base.ProcessCmdKey and behaves
			// normally.
			switch (keyData)
			{
				case Keys.Up:
					if ((showLinkTooltips == true) && (openLinkHandler != null))
					{
						openLinkHandler();
						return (true);
					}
					break;
				case Keys.Down:
					if ((highlightLinks == true) && (copyHandler != null))
					{
						copyHandler();
						return (true);
					}
					break;
				case Keys.F2:
					if (keyHandler != null)
					{
						keyHandler(keyData);
						return (true);
					}
					break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Processes a dialog key
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// With IsSuspended false every key passes straight to the base class.
			if (IsSuspended == true)
			{
				switch (keyData)
				{
					case Keys.PageUp:
					case Keys.PageDown:
						if (keyHandler != null)
						{
							keyHandler(keyData);
							return (true);
						}
						break;
					case Keys.Control | Keys.B:
					case Keys.Control | Keys.I:
					case Keys.Control | Keys.O:
					case Keys.Control | Keys.U:
						// Returns true even if ToggleFontStyle swallowed an exception, so these
						// chords never reach the base handling.
						ToggleFontStyle(keyData);
						return (true);
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Toggles a style of the selection font
		/// </summary>
		private void ToggleFontStyle(Keys keyData)
		{
			try
			{
				// SelectionFont is null when the selection mixes several fonts. The app-wide UI
				// font is then the base, so the whole selection ends up with one face and size.
				Font font = SelectionFont;
				if (font == null)
					font = AppSettings.UiFont;
				FontStyle style = font.Style;
				// Each chord flips one flag. For example, Bold|Italic with Ctrl+B becomes Italic,
				// and a second Ctrl+B restores Bold|Italic.
				switch (keyData)
				{
					case Keys.Control | Keys.B:
						if ((style & FontStyle.Bold) != 0)
							style &= ~FontStyle.Bold;
						else
							style |= FontStyle.Bold;
						break;
					case Keys.Control | Keys.I:
						if ((style & FontStyle.Italic) != 0)
							style &= ~FontStyle.Italic;
						else
							style |= FontStyle.Italic;
						break;
					case Keys.Control | Keys.U:
						if ((style & FontStyle.Underline) != 0)
							style &= ~FontStyle.Underline;
						else
							style |= FontStyle.Underline;
						break;
					case Keys.Control | Keys.O:
						if ((style & FontStyle.Strikeout) != 0)
							style &= ~FontStyle.Strikeout;
						else
							style |= FontStyle.Strikeout;
						break;
				}
				// The new Font keeps the base font's family and size with only the style changed.
				// If construction throws, for instance because the family lacks that style, the
				// selection keeps its current font.
				SelectionFont = new Font(font, style);
			}
			catch
			{
			}
		}
		#endregion

		/// <summary>
		/// Moves the cursor to the clicked position unless it lies within the selection
		/// </summary>
		public void HandlePopupMenu(QueryShowPopupMenuEventArgs e)
		{
			// e.Position is in screen coordinates, hence the conversion before the character
			// lookup.
			Point point = PointToClient(e.Position);
			int index = GetCharIndexFromPosition(point);
			// Maps the last-character index to the end of text, so a right-click past the text
			// puts the caret after it. This also applies to a click on the last character itself;
			// for example, with TextLength 10, index 9 becomes 10.
			if (index == TextLength - 1)
				index = TextLength;
			// A click inside the selection keeps it, so menu commands act on the whole selection.
			// A click elsewhere collapses the caret to the clicked spot.
			if ((index < SelectionStart) || (index >= SelectionStart + SelectionLength))
				Select(index, 0);
			Focus();
		}

		/// <summary>
		/// Opens the links at the cursor or within the selection
		/// </summary>
		internal void OpenLink(ItemClickEventArgs e, Controller controller, LinkItem linkItem = null, LinkTextFragmentsCollection fragments = null)
		{
			try
			{
				// Fragment source order: the explicit argument, then the link item's own
				// collection, then a fresh parse of Text.
				if ((fragments == null) && (linkItem != null))
					fragments = linkItem.Fragments;
				if (fragments == null)
				{
					fragments = new LinkTextFragmentsCollection(null);
					fragments.Update(Text);
				}
				List<LinkTextFragment> links = null;
				if (SelectionLength == 0)
				{
					// Take the link under the cursor
					LinkTextFragment fragment = fragments.GetSelectedFragment(this);
					// The caret counts as on the link from its first character through the
					// position just after its last. For example, Position 5, LinkStart 3 and
					// LinkLength 10 accept SelectionStart 8 through 18.
					if ((fragment != null) && (SelectionStart >= fragment.Position + fragment.LinkStart) && (SelectionStart <= fragment.Position + fragment.LinkStart + fragment.LinkLength))
					{
						Select(fragment.Position + fragment.LinkStart + fragment.LinkLength, 0);
						links = new List<LinkTextFragment>();
						links.Add(fragment);
					}
				}
				else
				{
					// Take every link touching the selection
					foreach (LinkTextFragment fragment in fragments)
					{
						// Inclusive overlap test: a fragment is skipped only if it ends before the
						// selection starts or starts after it ends, so a selection merely touching
						// a link's edge still includes that link.
						if (SelectionStart > fragment.Position + fragment.LinkStart + fragment.LinkLength)
							continue;
						if (SelectionStart + SelectionLength < fragment.Position + fragment.LinkStart)
							continue;
						if (links == null)
							links = new List<LinkTextFragment>();
						links.Add(fragment);
					}
				}
				// Nothing matched, so nothing is opened.
				if (links == null)
					return;
				foreach (LinkTextFragment fragment in links)
				{
					if (String.IsNullOrEmpty(fragment.Link))
						continue;
					// With a link item, the browser and substitutions come from that item and a
					// cache path is built under its index's cache folder. Without one, the
					// controller's settings browser is used with no cache path and no
					// substitutions.
					BrowsersEnum browser = (linkItem != null) ? linkItem.GetPreferredBrowser() : controller.GetSettings().Browser;
					string cachePath = null;
					if (linkItem != null)
					{
						IndexItem indexItem = linkItem.PageItem.Collection.GetIndexItem();
						cachePath = (string)((Index)indexItem.Index).CacheFolder.Combine(((CALVETO.Framework.PathInfo)Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetItemFile(indexItem, 451, 488)).FileName + StringDecoder.GetDecodedString(257379852));
					}
					List<SubstInfo> substInfos = (linkItem != null) ? linkItem.GetSubstInfos() : null;
					OpenUrlForm.OpenUrl((URLInfo)fragment.Link, browser, (CALVETO.Framework.PathInfo)cachePath, substInfos, controller.GetSettings(), controller);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the link under the mouse pointer
		/// </summary>
		internal void HandleLinkClicked(LinkClickedEventArgs e, Controller controller, LinkItem linkItem = null)
		{
			// Finds the clicked link from the mouse position rather than from e. When several
			// pattern matches touch that index, the last one in the text wins, because the loop
			// keeps overwriting link and moving the caret.
			string link = null;
			Point point = PointToClient(Control.MousePosition);
			int index = GetCharIndexFromPosition(point);
			Regex regex = new Regex(StringDecoder.DecodeString3(1512833455), RegexOptions.IgnoreCase);
			foreach (Match match in regex.Matches(Text))
			{
				if ((match.Index > index) || (match.Index + match.Length < index))
					continue;
				Select(match.Index + match.Length, 0);
				link = match.Value;
			}
			// Unlike OpenLink, this method has no try block, so exceptions from the lookup or
			// OpenUrl reach the caller.
			if (link == null)
				return;
			if (linkItem == null)
			{
				OpenUrlForm.OpenUrl((URLInfo)link, controller.GetSettings().Browser, null, null, controller.GetSettings(), controller);
				return;
			}
			BrowsersEnum browser = linkItem.GetPreferredBrowser();
			IndexItem indexItem = linkItem.PageItem.Collection.GetIndexItem();
			string cachePath = (string)((Index)indexItem.Index).CacheFolder.Combine(((CALVETO.Framework.PathInfo)Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetItemFile(indexItem, 975, 996)).FileName + StringDecoder.DecodeString4(1169477244));
			List<SubstInfo> substInfos = linkItem.GetSubstInfos();
			OpenUrlForm.OpenUrl((URLInfo)link, browser, (CALVETO.Framework.PathInfo)cachePath, substInfos, controller.GetSettings(), controller);
		}

		#region Toolbar event handling
		/// <summary>
		/// Switch links detection
		/// </summary>
		public void ToggleDetectUrls(ItemClickEventArgs e)
		{
			// DetectUrls controls whether the RichTextBox itself formats URLs and raises
			// LinkClicked.
			DetectUrls = !DetectUrls;
		}

		/// <summary>
		/// Undoes the last edit
		/// </summary>
		public void Undo(ItemClickEventArgs e)
		{
			Undo();
		}

		/// <summary>
		/// Copies the selection, or the link under the cursor, to the clipboard
		/// </summary>
		public void CopyLinkText(ItemClickEventArgs e, LinkTextFragmentsCollection fragments = null)
		{
			try
			{
				// An existing selection is copied as-is, even if it contains no link.
				if (SelectionLength != 0)
				{
					Copy();
					return;
				}
				if (fragments == null)
				{
					fragments = new LinkTextFragmentsCollection(null);
					fragments.Update(Text);
				}
				LinkTextFragment fragment = fragments.GetSelectedFragment(this);
				if ((fragment != null) && (SelectionStart >= fragment.Position + fragment.LinkStart) && (SelectionStart <= fragment.Position + fragment.LinkStart + fragment.LinkLength))
				{
					// Selects exactly the link span and leaves it selected after copying, so the
					// user sees what went to the clipboard.
					Select(fragment.Position + fragment.LinkStart, fragment.LinkLength);
					Copy();
				}
			}
			catch
			{
			}
		}

		#region Other event handling
		/// <summary>
		/// The whole action is delegated to DictionaryLocalizationModule.ApplyClipboardAction with
		/// this control.
		/// </summary>
		public void ClearSelection(ItemClickEventArgs e)
		{
			DictionaryLocalizationModule.ApplyClipboardAction(this, 642, 706);
		}

		/// <summary>
		/// Opens the shortcut wizard with the link under the cursor
		/// </summary>
		public void OpenLinkUnderCursor(LinkTextFragmentsCollection fragments, Controller controller)
		{
			try
			{
				if (fragments == null)
				{
					fragments = new LinkTextFragmentsCollection(null);
					fragments.Update(Text);
				}
				LinkTextFragment fragment = fragments.GetSelectedFragment(this);
				// The wizard opens even when no fragment is under the caret; it then receives a
				// null link.
				string link = (fragment == null) ? null : fragment.Link;
				ShortcutWizard.OpenWizard(link, controller.GetMainForm(), controller);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the link under the cursor and its text to the link editor
		/// </summary>
		public void ExportLinkText(LinkTextFragmentsCollection fragments, Controller controller)
		{
			try
			{
				if (fragments == null)
				{
					fragments = new LinkTextFragmentsCollection(null);
					fragments.Update(Text);
				}
				LinkTextFragment fragment = fragments.GetSelectedFragment(this);
				if (fragment != null)
				{
					// The descriptive text falls back from the text before the link, to the text
					// after it, to the whole fragment text, taking the first non-empty one.
					string text = fragment.GetBeforeLinkText();
					if (String.IsNullOrEmpty(text) == true)
						text = fragment.GetAfterLinkText();
					if (String.IsNullOrEmpty(text) == true)
						text = fragment.GetAllText();
					WebLinkEditor.Show(text, fragment.Link, controller);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Queues the link under the cursor and its text for saving
		/// </summary>
		public void ShareLink(LinkTextFragmentsCollection fragments, Controller controller)
		{
			try
			{
				if (fragments == null)
				{
					fragments = new LinkTextFragmentsCollection(null);
					fragments.Update(Text);
				}
				LinkTextFragment fragment = fragments.GetSelectedFragment(this);
				if (fragment != null)
				{
					// Uses the same text fallback as ExportLinkText, but queues the pair through
					// WebLinkEditorControl instead of opening the editor.
					string text = fragment.GetBeforeLinkText();
					if (String.IsNullOrEmpty(text) == true)
						text = fragment.GetAfterLinkText();
					if (String.IsNullOrEmpty(text) == true)
						text = fragment.GetAllText();
					WebLinkEditorControl.QueueLinkSave(text, fragment.Link, controller);
				}
			}
			catch
			{
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Class constructor.
		/// </summary>
		public LinkRichTextBox(): base()
		{
		}
	}
}
