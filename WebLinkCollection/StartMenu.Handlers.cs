/*
 * Handles the start menu popup's controls: list double-clicks, backstage buttons, the help label
 * and the context menu. Each handler reads or writes state through m_controller, mainly its
 * settings and main form. Handlers that leave the popup call m_Site.HidePopup. Follow-up windows
 * are handed to Defer.BeginInvoke rather than opened directly. Several handlers swallow every
 * exception, so a failure leaves the popup as it was, without a message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static WebLinkCollection.Browsers;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using API;
using CALVETO;
using CALVETO.Localization;

namespace WebLinkCollection
{
    partial class StartMenu
    {
        private void m_Bookmarks_Double_Click(object sender, EventArgs e)
        {
            // Only the left button counts for a mouse double-click; keyboard-raised or other
            // non-mouse EventArgs go through.
            if (e is MouseEventArgs)
                if ((e as MouseEventArgs).Button != MouseButtons.Left)
                    return;
            // The popup closes before opening, and a null selection is still passed on to
            // OpenUrlForm.OpenFromService.
            m_Site.HidePopup();
            var URL_Item = m_Bookmarks.SelectedItem as URLServiceInfo;
            Localization.OpenUrlForm.OpenFromService(URL_Item, null, m_controller.GetSettings(), m_controller);
        }

        private void imageListBoxControl_Doubleclick(object sender, EventArgs e)
        {
            if (e is MouseEventArgs)
                if ((e as MouseEventArgs).Button != MouseButtons.Left)
                    return;
            // If nothing is selected, the stored browser stays as it is; otherwise the choice is
            // written straight to the settings.
            var browserItem = imageListBoxControl.SelectedItem as BrowserItem;
            if (browserItem != null)
                m_controller.GetSettings().Browser = browserItem.Browser;
        }

        private void m_linkHelp_Click(object sender, EventArgs e)
        {
            // The help page is handed to Defer.BeginInvoke rather than opened directly, and the
            // popup is hidden afterwards.
            Defer.BeginInvoke(new Action(ShowQuickViewHelp));
            m_Site.HidePopup();
        }

        private void ShowQuickViewHelp()
        {
            HelpPages.Open(null, "QuickViewKey", m_controller);
        }

        private void ShowSettings()
        {
            // The options dialog opens on its "Bookmarks" page, modal to the main form; the using
            // block disposes it when it closes.
            using (var form = new Localization.OptionsForm(m_controller, "Bookmarks")) form.ShowDialog(m_controller.GetMainForm());
        }

        private void ItemClick_OpenFolder(object sender, BackstageViewItemEventArgs e)
        {
            try
            {
                var BookMarkCollection = m_controller.MainFormSelectedIndex;
                // When the controller has no current collection, nothing opens and the popup stays
                // open.
                if (BookMarkCollection == null)
                    return;
                ShellHelper.OpenFolder(BookMarkCollection.FolderPath.Path);
            }
            catch { }
        }

        private void ItemClick_Refresh(object sender, BackstageViewItemEventArgs e)
        {
            m_Site.HidePopup();
            try
            {
                // An already open collection window is reused, so repeated clicks never stack a
                // second one.
                var bookmarksVirtualCollection = Application.OpenForms.OfType<BookmarksVirtualCollection>().FirstOrDefault();
                if (bookmarksVirtualCollection == null)
                    bookmarksVirtualCollection = new BookmarksVirtualCollection(m_controller);
                bookmarksVirtualCollection.Show();
                FormOperations.BringToFront(bookmarksVirtualCollection, 1);
            }
            catch { }
        }

        private void barButtonItemURLServiceAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var URL_Item = new URLServiceInfo();
                // The new entry is added to the settings only on OK. The start-menu button's first
                // link then reopens the popup in every case; if that link is missing, the
                // exception is swallowed.
                if (new Localization.EditLinkForm(URL_Item, m_controller).ShowDialog(m_Bookmarks) == System.Windows.Forms.DialogResult.OK)
                    m_controller.GetSettings().OtherItems.InsertItem(URL_Item);
                (m_controller.GetMainForm().startMenuButton.Links[0] as DevExpress.XtraBars.BarButtonItemLink).ShowPopup();
            }
            catch{ }
        }

        private void barButtonOpenBrowserProfile_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void barButtonOpenFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void m_barPopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The context menu itself never shows. A right-click inside the bookmarks list opens
            // the options dialog instead, and a right-click anywhere else does nothing.
            e.Cancel = true;
            var bookmarksBounds = m_Bookmarks.RectangleToScreen(m_Bookmarks.ClientRectangle);
            if (!bookmarksBounds.Contains(Control.MousePosition))
                return;
            m_Site.HidePopup();
            Defer.BeginInvoke(new Action(ShowSettings));
        }

    }
}
