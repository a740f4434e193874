/*
 * Handlers for the help window's page and tab commands: adding, deleting and editing pages, moving
 * between tabs, focusing and scrolling the selected page view, opening the find toolbar and
 * committing the current page. New pages go through the PageHeaderForm dialog, take the current
 * item's collection and become current through SetCurrentItem, while deletion clears a page's
 * collection. Most handlers return early when GetCurrentItem or the link collection is null. Tab
 * navigation and scrolling run only while the main or content tabs hold focus, and the view
 * handlers discard any exception in an empty catch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using WebLinkCollection;

namespace Localization
{
	/// <summary>
	/// главное окно справки
	/// </summary>
	internal sealed partial class LinkBrowserForm: XtraForm, IComponentsPublisher, IMessages
	{
		#region Events

		/// <summary>
		/// Creates a page from a plain left click on the tab strip beside the tabs, not on a tab or
		/// other element.
		/// </summary>
		private void OnTabMouseDown(object sender, MouseEventArgs e)
		{
			if (GetCurrentItem()==null) return;
			if (e.Button!=MouseButtons.Left) return;
			// Control.MouseButtons reports every button held right now, so a left click made while
			// another button is down is ignored.
			if ((Control.MouseButtons & ~MouseButtons.Left)!=MouseButtons.None) return;

			var hit=MainTabs.CalcHitInfo(e.Location);
			if (hit.HitTest!=XtraTabHitTest.None) return;
			// A click inside the width of the tab view info's bounds does not count as empty strip
			// space.
			if (e.Location.X<=MainTabs.GetTabControlViewInfo().Bounds.Width) return;

			var pg=new PageItem(null) {Text=LocalizationHelper.L(Lang.PageHelpDefaultText, 105, 0)};
			// Cancelling the header dialog drops the page, so it never receives a collection.
			if (new PageHeaderForm(pg, this).ShowDialog(this)!=System.Windows.Forms.DialogResult.OK) return;
			pg.Collection=this.GetCurrentItem().Collection;
			SetCurrentItem(pg);
		}

		private void AddPage(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var lc=GetCurrentLinks();
			// Pages cannot be added to a missing, read-only or error-state collection.
			if (lc==null || lc.ReadOnly || lc.ErrorState!=null) return;

			var pg=new PageItem(null) {Text=LocalizationHelper.L(Lang.PageHelpDefaultText, 105, 0)};
			if (new PageHeaderForm(pg, this).ShowDialog(this)!=System.Windows.Forms.DialogResult.OK) return;
			pg.Collection=this.GetCurrentItem().Collection;
			SetCurrentItem(pg);
		}

		private void DeletePage(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var lc=GetCurrentLinks();
			var pg=GetCurrentItem();

			// Count<=1 keeps at least one page, so the last page can never be deleted.
			if (lc==null || pg==null || lc.ReadOnly || lc.Count<=1 || lc.ErrorState!=null) return;

			var dR=XtraMessageBox.Show(this, LocalizationHelper.L(Lang.SureDeletePage, 105, 0), Extenders.TextHelper.Fmt(LocalizationHelper.L(Lang.SureDeletePageTitle, 105, 0), pg.Text), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			if (dR!=System.Windows.Forms.DialogResult.Yes) return;

			// Clearing the collection is the only deletion step performed here.
			pg.Collection=null;
		}

		private void EditPage(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GetCurrentItem()==null) return;
			// The dialog's result is not checked, so whatever the form has changed on the item
			// stays.
			new PageHeaderForm(GetCurrentItem(), this).ShowDialog(this);
		}

		private SerializableList<string> GetForcedHistory(string tagname)
		{
			if (GetCurrentItem()==null) 
			{ 
				return null; 
			}

			// Only the first link whose TagName matches is used, and it returns null when none
			// matches.
			var li=GetCurrentItem().FirstOrDefault(v => v.TagName==tagname);
			if (li==null) return null;
			return li.ForceHistory(tagname);
		}

		private void ApplySubstValues()
		{
			if (GetCurrentItem()==null) return;
			// Each substitution tracked by layoutTracker is applied to the current item in turn,
			// with its key, codepage and value.
			foreach (var s in layoutTracker.substitutions)
			{
				GetCurrentItem().SetSubstValue(s.Key, s.Codepage, s.Value);
			}
		}

		private void SelectPreviousTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!MainTabs.ContainsFocus && !contentTabs.ContainsFocus) return;
			// Selection stops at the first tab and does not wrap around.
			if (MainTabs.SelectedTabPageIndex<=0) return;
			MainTabs.SelectedTabPageIndex-=1;
		}

		private void SelectNextTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!MainTabs.ContainsFocus && !contentTabs.ContainsFocus) return;
			// Selection stops at the last tab and does not wrap around.
			if (MainTabs.SelectedTabPageIndex>=MainTabs.TabPages.Count-1) return;
			MainTabs.SelectedTabPageIndex+=1;
		}

		private void FocusCurrentPage(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!MainTabs.ContainsFocus && !contentTabs.ContainsFocus) return;
			try
			{
				// If the selected tab is not a PageView, the cast throws and the empty catch ends
				// the handler.
				var view=(PageView)MainTabs.SelectedTabPage;
				if (view==null) return;
				// Scrolls to the top, then puts the caret at the start of the first link's editor.
				view.VerticalScroll.Value=0;
				var page=GetCurrentItem();
				if (page==null) return;
				var link=page.FirstOrDefault();
				if (link==null) return;
				var ctl=(PageEditorForm)link.Tag;
				if (ctl==null) return;
				ctl.Select();
				var txt=ctl.contentEditor;
				txt.Select(0, 0);
				txt.Focus();
				view.CheckAutoscroll();
			}
			catch
			{
			}
		}

		private void FocusLastLink(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!MainTabs.ContainsFocus && !contentTabs.ContainsFocus) return;
			try
			{
				var view=(PageView)MainTabs.SelectedTabPage;
				if (view==null) return;
				// Scrolls to the bottom, then puts the caret after the last character of the last
				// link's editor.
				view.VerticalScroll.Value=view.VerticalScroll.Maximum;
				var page=GetCurrentItem();
				if (page==null) return;
				var link=page.LastOrDefault();
				if (link==null) return;
				var ctl=(PageEditorForm)link.Tag;
				if (ctl==null) return;
				ctl.Select();
				var txt=ctl.contentEditor;
				// An empty editor keeps its current selection.
				if (txt.TextLength>0) txt.Select(txt.TextLength, 0);
				ctl.Focus();
				view.CheckAutoscroll();
			}
			catch
			{
			}
		}

		private void ScrollPageUp(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!MainTabs.ContainsFocus && !contentTabs.ContainsFocus) return;
			try
			{
				var view=(PageView)MainTabs.SelectedTabPage;
				if (view==null) return;
				// When the position is within one LargeChange of the top, subtracting could go below the
				// scrollbar minimum, so the value is pinned to 0 instead.
				if (view.VerticalScroll.Value<=view.VerticalScroll.LargeChange)
					view.VerticalScroll.Value=0;
				else
					view.VerticalScroll.Value-=view.VerticalScroll.LargeChange;
			}
			catch
			{
			}
		}

		private void ScrollPageDown(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!MainTabs.ContainsFocus && !contentTabs.ContainsFocus) return;
			try
			{
				var view=(PageView)MainTabs.SelectedTabPage;
				if (view==null) return;
				view.VerticalScroll.Value+=view.VerticalScroll.LargeChange;
			}
			catch
			{
			}
		}

		private void ShowFind(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				var view=(PageView)MainTabs.SelectedTabPage;
				if (view==null) return;
				findToolbar.Visible=true;
				// BringToFront raises the toolbar above the page controls before its text field
				// gets focus.
				findToolbar.BringToFront();
				findToolbar.SelectFindTextField();
			}
			catch
			{
			}
		}

		private void OnFindClick(object sender, ItemClickEventArgs e)
		{
			ShowFind(sender, e);
		}

		private void SelectFirstTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (MainTabs.TabPages.Count<=0) return;
			MainTabs.SelectedTabPageIndex=0;
		}

		private void SelectLastTab(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (MainTabs.TabPages.Count<=0) return;
			// Hidden trailing pages are skipped; if no page is visible, null is assigned.
			MainTabs.SelectedTabPage=MainTabs.TabPages.LastOrDefault(pg => pg.PageVisible);
		}

		private void RefreshCurrentPage(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GetCurrentPage()==null) return;
			// Commits pending edits on the current page, and does nothing when there is none.
			GetCurrentPage().CommitChanges();
		}

		#endregion
	}
}
