/*
 * Refills the popup's two lists from the current settings: the saved services and the selected
 * browser. It also manages the help label and a placeholder entry.
 */
using CALVETO;
using CALVETO.Localization;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using API;
using static WebLinkCollection.Browsers;

namespace WebLinkCollection
{
    partial class StartMenu : IComponentsPublisher
    {
        public void ReadData()
        {
            m_Bookmarks.Items.Clear();
            m_Bookmarks.Items.AddRange(m_controller.GetSettings().OtherItems.ToArray());
            var browserType = m_controller.GetSettings().Browser;
            imageListBoxControl.SelectedItem =
                m_Browsers.Find(browser => browser.Browser == browserType);

            // Once any service exists, the label is disposed and set to null, so it never returns
            // even if the list later empties.
            if (m_linkHelp != null)
            {
                if (m_Bookmarks.Items.Count > 0)
                {
                    m_linkHelp.Parent = null;
                    m_linkHelp.Dispose();
                    m_linkHelp = null;
                }
                else
                    m_linkHelp.Visible = true;
            }
            // The placeholder goes in after the label check and is never written to the settings.
            if (m_Bookmarks.Items.Count == 0)
                m_Bookmarks.Items.Add(new URLServiceInfo { Name = LocalizationHelper.Localize("Home page"), URL = LocalizationHelper.Localize("http://google.com") });
        }
    }
}
