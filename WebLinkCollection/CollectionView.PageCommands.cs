/*
 * Handles the tab-page commands of the collection view. It creates a page, either by a click on
 * empty tab-strip space or from a command, and it deletes a page or edits its header. It also
 * moves between pages, scrolls inside the selected page, puts focus on its first or last block
 * editor and opens the find toolbar. Most handlers work through CurrentPage and documentsTab, and
 * the navigation handlers do nothing unless focus is inside one of the two tab controls. The
 * scroll and focus handlers swallow every exception.
 */
using CALVETO.Framework;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraEditors;
using CALVETO.Localization;
using Extenders;
using DevExpress.XtraBars;

namespace WebLinkCollection
{
	public partial class CollectionView : XtraForm, IComponentsPublisher, IMessages
	{
        #region Event handlers

        /// <summary>
        /// Creates a page only on a plain left click that hits no tab element, lies below the top
        /// of the tab view bounds and happens while a page is current.
        /// </summary>
        void NewPageMouseDown(object sender, MouseEventArgs e)
        {
            if (CurrentPage == null || e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None)
                return;

            if (documentsTab.CalcHitInfo(e.Location).HitTest != XtraTabHitTest.None)
                return;

            if (e.Location.Y <= documentsTab.GetTabControlViewInfo().Bounds.Top)
                return;

            // The page starts with no collection and is attached only after the dialog returns OK,
            // so a cancel leaves the collection unchanged.
            var page = new PageItem((LinkCollection)null);
            page.Text = LocalizationHelper.Localize("NewGroup.Text");

            if (new PageHeaderForm(page, this).ShowDialog(this) != DialogResult.OK)
                return;

            page.Collection = CurrentPage.Collection;
            AddNewPage(page);
        }

		void AddGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			// CurrentCollection is called twice, and a null at either step ends the handler.
			LinkCollection collection = CurrentCollection() == null ? null : CurrentCollection().GetLinkCollection();
			if (collection == null) return;

			if (collection.AllowEdit == false)
				return;

			if (collection.ReadOnly)
				return;

			var page = new PageItem((LinkCollection)null);
			page.Text = LocalizationHelper.Localize("NewGroup.Text");

			var pageForm = new PageHeaderForm(page, this);
			if (pageForm.ShowDialog(this) != DialogResult.OK)
				return;

			// The new page joins the current page's collection, the same way NewPageMouseDown
			// attaches it.
			page.Collection = CurrentPage.Collection;
			AddNewPage(page);
		}

		void DeleteGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			LinkCollection collection = CurrentCollection() == null ? null : CurrentCollection().GetLinkCollection();
			if (collection == null) return;

			// Count <= 1 keeps at least one page, so a collection holding a single page ignores
			// the command.
			if (collection.AllowRemove == false || collection.ReadOnly || collection.Count <= 1)
				return;

			PageItem page = CurrentPage;
			if (page == null)
				return;

			// The caption puts the page text into the localized caption format, and Yes is the
			// default button.
			DialogResult d = MessageBox.Show(this, LocalizationHelper.Localize("Asks1.Text"),
				TextHelper.Fmt(LocalizationHelper.Localize("AskCaption.Text"), page.Text),
				MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

			if (d != DialogResult.Yes) return;

			// The confirmed page is detached by clearing its Collection, with no other call on the
			// collection here.
			page.Collection = null;
		}

		void GroupProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CurrentPage == null)
				return;

            // The dialog result is not checked.
            new PageHeaderForm(CurrentPage, this).ShowDialog(this);
		}

		/// <summary>
		/// Returns null when no page is current; otherwise it passes url to the first item whose
		/// SharedSubsts contains that key.
		/// </summary>
		SerializableList<string> ForceHistory(string url)
		{
			if (CurrentPage == null)
				return null;

			var item = CurrentPage.FirstOrDefault(x => x.SharedSubsts.ContainsKey(url));
			return item.ForceHistory(url);
		}

		void ApplySubstValues()
		{
			if (CurrentPage != null)
			{
                // Copies every buffered value into the current page by key and codepage.
                foreach (var item in m_ControlPanel.SubstValuesBuffer)
                    CurrentPage.SetSubstValue(item.Key, item.Codepage, item.Value);
			}
		}

		void GoFirstCollectionView_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (documentsTab.TabPages.Count > 0)
				documentsTab.SelectedTabPageIndex = 0;
		}

		void GoLastCollectionView_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (documentsTab.TabPages.Count > 0)
			{
				// sq is built on the first call and reused after that; the last tab page it
				// matches is selected, or none if nothing matches.
				if (sq == null)
					sq = new Func<XtraTabPage, bool>(ႤႥ);
				documentsTab.SelectedTabPage = documentsTab.TabPages.LastOrDefault(sq);
			}
		}

		void NextPage_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Paging keys act only while focus is inside documentsTab or xtraTabControl1, so they do not steal keys from
			// other controls.
			if (!documentsTab.ContainsFocus && !xtraTabControl1.ContainsFocus)
				return;

			// The index stays within 0..Count-1, so on the last page the command does nothing.
			if (documentsTab.SelectedTabPageIndex < documentsTab.TabPages.Count - 1)
				documentsTab.SelectedTabPageIndex += 1;
		}

		void PrevPage_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!documentsTab.ContainsFocus && !xtraTabControl1.ContainsFocus)
				return;

			if (documentsTab.SelectedTabPageIndex > 0)
				documentsTab.SelectedTabPageIndex -= 1;
		}

		void GoPageNextBlock_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!documentsTab.ContainsFocus && !xtraTabControl1.ContainsFocus)
				return;

			// An empty catch drops every failure, the cast to PageView included.
			try
			{
				PageView p = (PageView)documentsTab.SelectedTabPage;
				if (p != null)
				{
					// Scrolls down one LargeChange, so a value of 200 with a LargeChange of 100
					// becomes 300.
					p.VerticalScroll.Value = p.VerticalScroll.Value + p.VerticalScroll.LargeChange;
				}
			}
			catch
			{
			}
		}

		void GoPagePrevBlock_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!documentsTab.ContainsFocus && !xtraTabControl1.ContainsFocus)
				return;

			try
			{
				PageView p = (PageView)documentsTab.SelectedTabPage;
				if (p != null)
				{
					// Clamps at 0: a value of 250 with a LargeChange of 100 becomes 150, and a
					// value of 80 becomes 0.
					if (p.VerticalScroll.Value > p.VerticalScroll.LargeChange)
						p.VerticalScroll.Value = p.VerticalScroll.Value - p.VerticalScroll.LargeChange;
					else
						p.VerticalScroll.Value = 0;
				}
			}
			catch
			{
			}
		}

		void FindFirstBlock_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!documentsTab.ContainsFocus && !xtraTabControl1.ContainsFocus)
				return;

			try
			{
				PageView p = (PageView)documentsTab.SelectedTabPage;
				if (p != null)
				{
					// Scrolls to the top, then puts the caret at the start of the first item's
					// editor before CheckAutoscroll runs.
					p.VerticalScroll.Value = 0;
					var page = CurrentPage;
					if (page == null)
						return;
					var item = page.FirstOrDefault();
					if (item != null)
					{
						var view = (Localization.PageEditorForm)item.View;
						if (view != null)
						{
							view.Select();
							var e1 = view.contentEditor;
							e1.Select(0, 0);
							e1.Focus();
							p.CheckAutoscroll();
						}
					}
				}
			}
			catch
			{
			}
		}

		void FindLastBlock_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!documentsTab.ContainsFocus && !xtraTabControl1.ContainsFocus)
				return;

			try
			{
				PageView p = (PageView)documentsTab.SelectedTabPage;
				if (p != null)
				{
					// Scrolls to the bottom, then works on the last item's editor.
					p.VerticalScroll.Value = p.VerticalScroll.Maximum;
					var page = CurrentPage;
					if (page == null)
						return;
					var item = page.LastOrDefault();
					if (item != null)
					{
						var view = (Localization.PageEditorForm)item.View;
						if (view != null)
						{
							view.Select();
							var e1 = view.contentEditor;
							// Moves the caret to the end only when there is text, and focus then
							// goes to the view rather than the editor.
							if (e1.TextLength > 0)
								e1.Select(e1.TextLength, 0);
							view.Focus(); p.CheckAutoscroll();
						}
					}
				}
			}
			catch
			{
			}
		}

		void FindBlockText_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Unlike the navigation handlers, this needs no tab focus; it needs only a
				// selected page.
				PageView p = (PageView)documentsTab.SelectedTabPage;
				if (p != null)
				{
					m_FindToolbar.Visible = true;
					m_FindToolbar.Show();
					m_FindToolbar.SelectFindTextField();
				}
			}
			catch
			{
			}
		}

		void FindBlockTextPage_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Runs the same code as FindBlockText_ItemClick.
			FindBlockText_ItemClick(sender, e);
		}

		void ValidateSelectedLink_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Validate runs only when a link view is selected.
			if (SelectedLinkView != null)
				SelectedLinkView.Validate();
		}

		#endregion
	}
}
