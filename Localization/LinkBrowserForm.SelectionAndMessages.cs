/*
 * Keeps the form's selection state in sync and routes messages. Tab activation drives the current
 * page item and editor, which rebuild the substitution editors, the caption and deferred
 * refreshes. RaiseMessage handles known message ids locally, then passes the message to
 * subscribers of EventRaiseMessage. SetMessageSource subscribes another form to those messages.
 * Index-item callbacks keep content tabs in step, and CheckUserIdle runs SaveAllPages when its
 * tick test passes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Helpers;
using Lucene.Net.Search;
using Microsoft.WindowsAPICodePack.Controls;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using WebLinkCollection;

namespace Localization
{
	internal sealed partial class LinkBrowserForm : XtraForm, IComponentsPublisher, IMessages
	{
		/// <summary>
		/// Handlers move from the old page to the new one. A PageView then drives the current item
		/// and editor, and any other page clears both. A null value clears the selection and skips
		/// attaching.
		/// </summary>
		private void ApplyTabPage(XtraTabPage value)
		{
			if (value == currentTabPage)
				return;
			XtraTabPage previousPage = currentTabPage;
			currentTabPage = value;
			if (previousPage != null)
			{
				PropertySystemTask.DetachPage(previousPage, 723, 677);
				MainForm.ToggleControlEvent(previousPage, new EventHandler(this.OnFormLoaded), 968, 1009);
			}
			if (currentTabPage != null)
			{
				AnonymousClassIntParser1.AttachHandler(currentTabPage, new EventHandler(this.OnFormLoaded), 465, 395);
				Defer.Post(new Action(this.EnableScrolling), 2273871735L);
				PageView pageView = currentTabPage as PageView;
				if (pageView != null)
				{
					this.SetCurrentItem(pageView.PageItem);
					this.SetCurrentPage(pageView.GetSelectedBox());
					pageView.RelayoutPage(false);
					PropertySystemRecordedTV.ActivatePage(pageView, 227, 132);
				}
				else
				{
					this.SetCurrentItem(null);
					this.SetCurrentPage(null);
				}
			}
			// The assignment is skipped when the tab control already shows this page.
			if (MainTabs.SelectedTabPage != currentTabPage)
			{
				MainTabs.SelectedTabPage = currentTabPage;
			}
			this.SaveTabMapping();
		}

		internal PageItem GetCurrentItem()
		{
			return currentItem;
		}

		/// <summary>
		/// Runs only on a real change. A null item rebuilds the editors with no substitutions and
		/// sets a translated caption.
		/// </summary>
		private void SetCurrentItem(PageItem value)
		{
			if (value == currentItem)
				return;
			currentItem = value;
			if (currentItem == null)
			{
				layoutTracker.RebuildEditors(null, null);
				TaskDialogContext.SetControlText(this, FilteredTermEnum.Translate(PropertySystemCommunication.DecodeString2(2134921561), 0, 0, 187, 226), 63, 53);
			}
			else
			{
				this.GetCurrentLinks();
				layoutTracker.RebuildEditors(currentItem.SharedSubsts, currentItem.SessionSubstValues);
				// The caption is the selected item's text, a separator, then the current item's
				// text. When nothing is selected, the first part is null.
				TaskDialogContext.SetControlText(this, TextHelper2.Concat(this.GetSelectedItem() == null ? null : TextHelper2.Concat(CommonControlException.GetText(this.GetSelectedItem(), 365, 331), PropertySystemCommunication.GetDecodedString(257380079), 447, 423), this.GetCurrentItem().Text, 69, 93), 10, 0);
			}
			MainForm3 fragmentsForm = LinkController.GetContext().Windows.GetFragmentsForm();
			if (fragmentsForm != null && fragmentsForm.Visible)
			{
				// The fragments list is rebuilt later, and only while that form is visible.
				Defer.Post(new Action(fragmentsForm.RebuildFragmentList), 834557L);
			}
		}

		/// <summary>
		/// Returns null when no editor is set or a flag on the stored editor is set, so callers
		/// must handle null.
		/// </summary>
		public PageEditorForm GetCurrentPage()
		{
			if (currentPage == null || TaskDialogContext.ReadControlFlag(currentPage, 236, 231))
				return null;
			return currentPage;
		}

		public void SetCurrentPage(PageEditorForm value)
		{
			if (value == currentPage)
				return;
			PageEditorForm previousPage = currentPage;
			currentPage = value;
			if (previousPage != null)
			{
				// The outgoing editor commits its edits before the switch.
				previousPage.CommitChanges();
			}
			if (currentPage != null)
			{
				// A null value leaves ActivePage pointing at the previous editor.
				ActivePage = currentPage;
			}
			this.PostDeferredUpdate();
		}

		/// <summary>
		/// Rebuilds the editors only when the change is on the current item and names one specific
		/// property.
		/// </summary>
		private void OnItemPropertyChanged(PageItem item, PropertyChangedEventArgs args)
		{
			if (item != this.GetCurrentItem())
				return;
			if (!FilteredTermEnum.AreEqual(ResourceStrings.GetPropertyName(args, 168, 221), PropertySystemCommunication.GetCachedString(329906881), 210, 139))
				return;
			layoutTracker.RebuildEditors(item.SharedSubsts, item.SessionSubstValues);
		}

		/// <summary>
		/// Only the property name is checked, not which collection raised it.
		/// </summary>
		private void OnLinksPropertyChanged(LinkCollection links, PropertyChangedEventArgs args)
		{
			if (!Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.MatchStrings(PropertySystemCommunication.DecodeString3(1512833504), ResourceStrings.GetPropertyName(args, 626, 519), 312, 277))
				return;
			this.PostDeferredUpdate();
		}

		private void OnLinksListChanged(LinkCollection links, ListChangedEventArgs args)
		{
			if (links != this.GetCurrentLinks())
				return;
			this.RefreshPages(false);
		}

		/// <summary>
		/// Every message first goes to EventDispatcher. Messages with Id -1 also go to the
		/// property-store path and the docking controller.
		/// </summary>
		public void RaiseMessage(MessageInfo msg)
		{
			EventDispatcher.NotifyMessage(this, this, msg, 0, 923, 921);
			if (msg.Id == -1)
			{
				PropertyStoreItems.DispatchMessage(this, this, msg, 0, 163, 241);
				LocalizedText.ForwardMessage(this, DockingController, msg, 0, 195, 135);
			}
			switch (msg.Id)
			{
				case 1123620:
					this.OnLinksPropertyChanged((LinkCollection)msg.Object, (PropertyChangedEventArgs)msg.Data);
					msg.Handled = true;
					break;
				// Unlike the neighbouring cases, this one leaves Handled unchanged.
				case 178982143:
					this.OnItemPropertyChanged((PageItem)msg.Object, (PropertyChangedEventArgs)msg.Data);
					break;
				case 191899289:
					{
						PageEditorForm editor = (PageEditorForm)msg.Object;
						LinkItem linkItem = editor.CurrentLink;
						if (linkItem == null)
							break;
						PageItem pageItem = linkItem.PageItem;
						if (pageItem == null)
							break;
						int index = pageItem.IndexOf(linkItem);
						// Focus moves to the next link's editor at the caret. Handled is set
						// whenever a next link exists, even if it has no editor.
						if (index < pageItem.Count - 1)
						{
							PageEditorForm nextEditor = (PageEditorForm)TermRangeQuery.GetEditor(pageItem[index + 1], 687, 685);
							if (nextEditor != null)
							{
								nextEditor.FocusContentAtCaret(editor);
							}
							msg.Handled = true;
						}
						break;
					}
				case 263551113:
				case 591671655:
				case 867867995:
					this.PostDeferredUpdate();
					break;
				case 571614343:
					this.OnLinksListChanged((LinkCollection)msg.Object, (ListChangedEventArgs)msg.Data);
					msg.Handled = true;
					break;
				case 1598432010:
					{
						// Handled is set before the checks, so this message counts as handled even
						// when focus cannot move back.
						msg.Handled = true;
						PageEditorForm editor = (PageEditorForm)msg.Object;
						LinkItem linkItem = editor.CurrentLink;
						if (linkItem == null)
							break;
						PageItem pageItem = linkItem.PageItem;
						if (pageItem == null)
							break;
						int index = pageItem.IndexOf(linkItem);
						// For example, the link at index 0 has no predecessor, so nothing moves.
						if (index > 0)
						{
							PageEditorForm previousEditor = (PageEditorForm)TermRangeQuery.GetEditor(pageItem[index - 1], 74, 72);
							if (previousEditor != null)
							{
								previousEditor.FocusContentAtStart(editor);
							}
						}
						break;
					}
			}
			// Propagation stops when there are no subscribers, when a one-handler message is
			// already handled, or when the message is limited to one level.
			if (messageHandler == null)
				return;
			if (msg.OneHandler && msg.Handled)
				return;
			if (msg.OneLevel)
				return;
			messageHandler(msg);
		}

		public event Action<MessageInfo> EventRaiseMessage
		{
			add
			{
				// Lock-free add: combine the handlers, then compare-exchange. If another thread
				// changed the field in between, retry from its new value.
				Action<MessageInfo> current = messageHandler;
				Action<MessageInfo> previous;
				do
				{
					previous = current;
					Action<MessageInfo> combined = (Action<MessageInfo>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref messageHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				// Same retry loop as add, but removing the delegate.
				Action<MessageInfo> current = messageHandler;
				Action<MessageInfo> previous;
				do
				{
					previous = current;
					Action<MessageInfo> reduced = (Action<MessageInfo>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref messageHandler, reduced, previous);
				}
				while (current != previous);
			}
		}

		internal MainForm GetMessageSource()
		{
			return idleTimer;
		}

		/// <summary>
		/// Moves the RaiseMessage subscription from the old form to the new one. Messages that pass
		/// propagation here then reach that form.
		/// </summary>
		internal void SetMessageSource(MainForm value)
		{
			if (value == idleTimer)
				return;
			MainForm oldValue = idleTimer;
			idleTimer = value;
			if (oldValue != null)
			{
				EventRaiseMessage -= oldValue.RaiseMessage;
			}
			if (idleTimer != null)
			{
				EventRaiseMessage += idleTimer.RaiseMessage;
			}
		}

		/// <summary>
		/// MainForm3, FloatForm and LinkBrowserForm each set the view flags. Any other form only
		/// becomes the tracked active form.
		/// </summary>
		public void TrackActiveForm(Form form)
		{
			if (form == activeForm)
				return;
			if (form is MainForm3)
			{
				IsDockedView = false;
			}
			else if (form is FloatForm)
			{
				IsClosing = false;
			}
			else if (form is LinkBrowserForm)
			{
				IsDockedView = true;
				IsClosing = true;
			}
			activeForm = form;
		}

		public void OnIndexItemChanged(IndexItem item, FileSystemEventArgs args)
		{
		}

		/// <summary>
		/// Finds the first content tab matching the item and retitles it with the item's new name.
		/// If no tab matches, nothing happens.
		/// </summary>
		public void OnIndexItemRenamed(IndexItem item, RenamedEventArgs args)
		{
			TabPageMatch match = new TabPageMatch();
			match.Item = item;
			XtraTabPage page = FindToolbar.GetTabPages(contentTabs, 183, 202).FirstOrDefault(new Func<XtraTabPage, bool>(match.IsMatch));
			if (page == null)
				return;
			page.Text = match.Item.Name;
		}

		public void OnIndexItemCreated(IndexItem item, FileSystemEventArgs args)
		{
			this.AddIndexItem(item);
		}

		/// <summary>
		/// Only every eleventh call does any work. Calls 1–10 return, and call 11 resets the
		/// counter.
		/// </summary>
		public void CheckUserIdle()
		{
			try
			{
				retryCount++;
				if (retryCount <= 10)
					return;
				retryCount = 0;
				if (!GetLastInputInfo(out lastInputInfo))
					return;
				// Saving happens only when the tick count minus the last input time is greater
				// than 666. An equal difference does not save.
				if (ShortcutWizardForm.GetTickCount(1013, 947) - (long)lastInputInfo.dwTime <= 666L)
					return;
				this.SaveAllPages();
			}
			catch
			{
			}
		}
	}
}
