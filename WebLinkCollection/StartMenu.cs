/*
 * Builds the start menu popup control around a Controller. The constructor binds the browser list,
 * loads data with ReadData and reloads it on every popup opening. The context menu is moved onto
 * the main form's bar manager. Tab changes redo the scroll subscription for the visible list, and
 * the key handler gives F1 help and F4 close.
 */
using CALVETO;
using CALVETO.Framework.WinForms;
using CALVETO.Localization;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using API;
using static WebLinkCollection.Browsers;

namespace WebLinkCollection
{
    public partial class StartMenu : XtraUserControl, IComponentsPublisher
    {
        private Controller m_controller;
        private List<BrowserItem> m_Browsers;

        #region Internal
        public StartMenu(Controller controller)
        {
            m_controller = controller;
            this.SuspendLayout();
            InitializeComponent();
            this.ResumeLayout(false);
            ScrollHelper.Subscribe(m_Bookmarks);
            // Browsers with a local profile are left out, so they never appear as choices.
            m_Browsers = Browsers.Found.Select(x => Browsers.GetBrowser(x)).Where(x => !x.LocalProfile).ToList();

            imageListBoxControl.ImageList = Browsers.x24_ImageList;
            // "Title" replaces the designer's "Name" display member; icons come from the 24-pixel
            // image list by each item's index.
            imageListBoxControl.DisplayMember = "Title";
            imageListBoxControl.ImageIndexMember = "x24_ImageIndex";
            imageListBoxControl.DataSource = m_Browsers;

            ReadData();
            // Each opening shows the services the settings hold then.
            m_Site.Popup += (sender, e) => ReadData();
            Defer.BeginInvoke(new Action(this.ResumeLayout));
            // This moves the context menu from the designer's own bar manager onto the main
            // form's.
            m_barPopupMenu.Manager = m_controller.GetMainForm().barManager;
            m_controller.GetMainForm().barManager.SetPopupContextMenu(backstageViewControl, m_barPopupMenu);
        }

        void backstageViewControl_SelectedTabChanged(object sender, BackstageViewItemEventArgs e)
        {
            // Indices count every backstage item: 0 Open Folder, 1 Refresh, 2 separator, 3 the
            // links tab, 4 the browser tab. Adding an item ahead of the tabs shifts these cases.
            switch (backstageViewControl.SelectedTabIndex)
            {
                case 3:
                    ScrollHelper.Subscribe(m_Bookmarks);
                    break;
                case 4:
                    ScrollHelper.Subscribe(imageListBoxControl);
                    // The browser choice is reselected from the settings each time the tab opens,
                    // because the stored value may have changed since the list was filled.
                    var selectedBrowser = m_controller.GetSettings().Browser;
                    imageListBoxControl.SelectedItem = m_Browsers.Find(browser => browser.Browser == selectedBrowser);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                // The container is created on first use if the designer did not create one, so
                // callers never get null.
                if (components == null) components = new Container();
                return components.Components;
            }
        }

        /// <summary>
        /// The tooltip of the main window's start-menu button: the captions of the menu's items,
        /// one a line.
        /// </summary>
        public DevExpress.Utils.SuperToolTip ButtonSuperTip
        {
            get
            {
                var tip = new DevExpress.Utils.SuperToolTip();
                foreach (BackstageViewItem item in backstageViewControl.Items.Cast<object>().OfType<BackstageViewItem>())
                    tip.Items.Add(new DevExpress.Utils.ToolTipItem { Text = item.Caption });
                return tip;
            }
        }

        void m_Site_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any modifier ignores the key, so Alt+F4 or Ctrl+F1 go elsewhere.
            if (e.Alt || e.Control || e.Shift)
                return;
            if (e.KeyCode == Keys.F1)
            {
                HelpInfo.ShowHelp(this, "StartMenu");
                return;
            }
            // Modifiers are already excluded above, so KeyData equals KeyCode here.
            if (e.KeyData == Keys.F4)
                m_Site.HidePopup();
        }

        #endregion Internal
    }
}
