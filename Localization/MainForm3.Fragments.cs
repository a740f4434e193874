/*
 * Keeps a fragment list box and a text editor in step with the link fragments of the current page
 * of a collection view, and sizes two panels on the main tab. SetCurrentSource chooses which view
 * sends messages to the form and calls RebuildFragmentList, which matches linkFragments to the
 * page's items in place and then restores the selection through SetSelectedFragment. A change of
 * selection updates primaryFragment, previousFragment, the editor text and the fragment selected
 * in the owning page editor. While retryCount is nonzero, as inside RemoveFragment, that last page
 * editor step is skipped.
 */
namespace Localization
{
	using System;
	using System.Linq;
	using DevExpress.XtraEditors;
	using WebLinkCollection;
	using CALVETO;
	using CALVETO.Framework;


	internal sealed partial class MainForm3 : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher
	{
		private void LayoutPanels()
		{
			double scale;

			if(!this.IsExpanded)
				return;

			// Each ratio is clamped to 0.05–0.75, then both are scaled down so they sum to at most
			// 0.8. For example, 0.6 and 0.4 sum to 1.0, so scale is 0.8 and they become 0.48 and
			// 0.32.
			if(firstRatio <= 0.05)
				firstRatio = 0.05;
			else
			if(firstRatio > 0.75)
				firstRatio = 0.75;

			if(leftRatio <= 0.05)
				leftRatio = 0.05;
			else
			if(leftRatio > 0.75)
				leftRatio = 0.75;

			if(firstRatio + leftRatio > 0.8)
			{
				scale = 0.8 / (firstRatio + leftRatio);
				firstRatio *= scale;
				leftRatio *= scale;
			}

			// An attached tab or an active preview keeps that panel's current height instead of
			// using its ratio.
			int rightHeight = this.IsTabAttached() ? rightPanel.Height : (int)Math.Round(firstRatio * mainTabPage.Height);
			int leftHeight = this.IsPreviewing() ? leftPanel.Height : (int)Math.Round(leftRatio * mainTabPage.Height);
			int maxHeight = 3 * mainTabPage.Height / 4;

			if(rightHeight > maxHeight)
				rightHeight = maxHeight;

			if(leftHeight > maxHeight)
				leftHeight = maxHeight;

			int totalHeight = 5 * mainTabPage.Height / 6;

			// If both panels together exceed five sixths of the tab, isUpdating decides which
			// panel shrinks, and the label height is taken off as well. With a tab of 600, total
			// is 500, so panels of 300 and 300 with a label of 20 and isUpdating false give
			// rightHeight = 500 - 300 - 20 = 180.
			if(rightHeight + leftHeight > totalHeight)
			{
				if(this.isUpdating)
					leftHeight = totalHeight - rightHeight - bottomLabel.Height;
				else
					rightHeight = totalHeight - leftHeight - bottomLabel.Height;
			}

			if(rightPanel.Height != rightHeight)
				rightPanel.Height = rightHeight;

			if(leftPanel.Height != leftHeight)
				leftPanel.Height = leftHeight;
		}


		internal void SetCurrentSource(CollectionView source)
		{
			CollectionView previous;

			// Setting the same view again skips the rebuild, but IsExpanded is still refreshed
			// below.
			if(source != currentPage)
			{
				previous = currentPage;
				currentPage = source;

				// Only the current page gets message events. The
				// previous page is unhooked first so a handler is never attached twice.
				if(previous != null)
				{
					previous.EventRaiseMessage -= this.HandleMessage2;
				}

				if(currentPage != null)
				{
					currentPage.EventRaiseMessage += this.HandleMessage2;
				}

				this.RebuildFragmentList();
			}

			this.IsExpanded = currentPage != null;
		}


		private void HandleMessage2(CALVETO.Framework.MessageInfo message)
		{
			RemoveActionInvoker invoker;

			// Only messages with this id are handled. The removal is queued through
			// Defer.BeginInvoke, so it runs after the message handler has returned.
			if(message.Id == 293663676)
			{
				invoker = new RemoveActionInvoker();
				invoker.form = this;
				invoker.remover = (PageEditorForm)message.Object;

				Defer.BeginInvoke(new Action(invoker.InvokeRemoval));
			}
		}


		internal void RebuildFragmentList()
		{
			WebLinkCollection.LinkTextFragment selected;
			WebLinkCollection.PageItem page;
			int index;

			// With no view or no current item, the list is emptied and the selection is reset to
			// nothing.
			if(currentPage == null || currentPage.GetCurrentItem() == null)
			{
				if(linkFragments.Count > 0)
					linkFragments.Clear();

				this.SetSelectedFragment(null);
				this.UpdateButtonVisibility();
				return;
			}

			// The selection is captured before the list changes so that it can be restored
			// afterwards.
			selected = this.GetSelectedFragment();
			linkFragments.Modified = false;
			linkFragments.UpdatingMode++;
			page = currentPage.GetCurrentItem();
			index = 0;

			foreach(WebLinkCollection.LinkItem item in page)
			{
				foreach(WebLinkCollection.LinkTextFragment fragment in item.Fragments)
				{
					// Existing slots are reused by position, and a slot is replaced only when
					// IsSameAs reports a difference. New fragments are appended, and any surplus
					// is trimmed from the end.
					if(linkFragments.Count > index)
					{
						if(!linkFragments[index].IsSameAs(fragment))
							linkFragments[index] = fragment;
					}
					else
						linkFragments.Add(fragment);

					index++;
				}
			}

			while(linkFragments.Count > index)
				linkFragments.RemoveAt(linkFragments.Count - 1);

			// The selection is restored only when the rebuild changed the list.
			if(linkFragments.Modified)
				this.SetSelectedFragment(selected);

			linkFragments.Modified = false;
			linkFragments.UpdatingMode--;

			this.UpdateButtonVisibility();
		}


		private WebLinkCollection.LinkTextFragment GetSelectedFragment()
		{
			WebLinkCollection.LinkTextFragment fragment = primaryFragment;
			return fragment;
		}				
			

		private void SetSelectedFragment(WebLinkCollection.LinkTextFragment fragment)
		{
			FragmentMatcher matcher = new FragmentMatcher();
			WebLinkCollection.LinkTextFragment selected;
			WebLinkCollection.LinkTextFragment match;
			int index;

			matcher.selectedFragment = fragment;
			matcher.form = this;

			selected = (WebLinkCollection.LinkTextFragment)fragmentListBox.SelectedValue;

			// Fallback order: the same instance, then the first fragment accepted by the matcher,
			// then the entry after the old index, then the entry after the match for
			// MatchesSelectedFragment, and finally the first item. For example, index 3 of 5 items
			// selects 4, while the last item keeps its own index.
			if(selected != fragment && fragment != null)
			{
				index = this.linkFragments.IndexOf(fragment);

				if(index >= 0)
					fragmentListBox.SelectedIndex = index;
				else
				{
					match = linkFragments.FirstOrDefault(matcher.MatchesFragment);

					if(match != null)
						this.fragmentListBox.SelectedItem = match;
				}

				selected = (WebLinkCollection.LinkTextFragment)fragmentListBox.SelectedValue;

				if(selected == null)
				{
					if(index >= 0)
						fragmentListBox.SelectedIndex = index + 1 < linkFragments.Count ? index + 1 : index;
					else
					if(previousFragment != null)
					{
						match = linkFragments.FirstOrDefault(this.MatchesSelectedFragment);

						if(match != null)
						{
							int previousIndex = linkFragments.IndexOf(match);

							if(previousIndex + 1 < linkFragments.Count)
								previousIndex++;

							fragmentListBox.SelectedIndex = previousIndex;
						}
					}

					selected = (WebLinkCollection.LinkTextFragment)fragmentListBox.SelectedValue;

					if(selected == null && linkFragments.Count > 0)
					{
						fragmentListBox.SelectedIndex = 0;
						selected = (WebLinkCollection.LinkTextFragment)fragmentListBox.SelectedValue;
					}
				}
			}

			// The editor, previousFragment and page editor updates run only when the selection
			// actually changes.
			if(selected != primaryFragment)
			{
				primaryFragment = selected;
				this.UpdatePreviousFragment();
				this.UpdateTextEditor();
				this.SelectFragmentInSource(selected);
			}
		}


		private void UpdateTextEditor()
		{
			bool detectUrls;

			if(primaryFragment == null || primaryFragment.Text == null)
			{
				if(editorLeft.TextLength > 0)
					editorLeft.Rtf = null;

				return;
			}

			// Auto URL detection is turned off while the text is assigned and restored afterwards.
			if(editorLeft.TextLength != primaryFragment.Text.Length || editorLeft.Text != primaryFragment.Text)
			{
				detectUrls = editorLeft.DetectUrls;
				editorLeft.DetectUrls = false;
				editorLeft.Text = primaryFragment.Text;
				editorLeft.DetectUrls = detectUrls;
			}
		}


		private void UpdatePreviousFragment()
		{
			if(primaryFragment == null)
				previousFragment = null;
			else
			{
				// A primary fragment that is first in the list, or not in it, gives -1 or -2 here,
				// so previousFragment becomes null.
				int index = this.linkFragments.IndexOf(primaryFragment) - 1;

				if(index >= 0)
					previousFragment = this.linkFragments[index];
				else
					previousFragment = null;
			}
		}


		private void SelectFragmentInSource(WebLinkCollection.LinkTextFragment fragment)
		{
			WebLinkCollection.LinkItem item;
			PageEditorForm editor;

			if(this.controller.BrowserForm == null || this.controller.BrowserForm.ActiveForm_CollectionViewVsFormFiller)
				return;

			// This is nonzero while RemoveFragment moves the selection, so the page editor is not
			// activated then.
			if(retryCount != 0)
				return;

			if(fragment == null)
				return;

			// The fragment's collection owner is taken as its link item, and the item's view is
			// taken as the page editor to focus.
			item = (WebLinkCollection.LinkItem)fragment.FragmentsCollection.Owner;
			editor = (PageEditorForm)item.View;

			if(editor != null)
			{
				editor.FindForm().Activate();
				editor.contentEditor.Select();
				editor.SelectFragment(fragment);
			}
		}


		public void RemoveFragment(WebLinkCollection.LinkTextFragment fragment)
		{
			int index;
			
			if(fragment != null)
			{
				// The counter is raised only for the selection change below.
				retryCount++;
				index = linkFragments.IndexOf(fragment);

				if(index >= 0)
					fragmentListBox.SelectedIndex = index;

				retryCount--;
			}
		}


		private void MoveSelectionUp()
		{
			WebLinkCollection.LinkTextFragment selected;
			int index;

			if(linkFragments.Count <= 0)
				return;

			selected = (WebLinkCollection.LinkTextFragment)fragmentListBox.SelectedValue;
			index = 0;

			if(selected != null)
				index = linkFragments.IndexOf(selected);

			// Moves the selection up one place and stays at the top item. With no selection it
			// selects the first item.
			if(index - 1 >= 0)
				index--;

			fragmentListBox.SelectedIndex = index;
		}
	}
}
