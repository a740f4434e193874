/*
 * Lets the user fill in the placeholder parts of a URL template and then open the finished link in
 * a chosen browser. The static Open methods open a link directly when values are already supplied
 * or the URL has no templates. Otherwise they show this dialog modally. Setting URL re-parses
 * placeholders into subst_Control. Setting Browser updates the drop-down icon and historyData.
 * BtnOpenLink_Click collects the entered values, records them and the URL in historyData, and
 * hands everything to URLHelper. historyData is shared by all these steps and is loaded in the
 * constructor before any control exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BrowserItem = WebLinkCollection.Browsers.BrowserItem;

namespace WebLinkCollection
{
    public partial class OpenURL : XtraForm, IComponentsPublisher
    {
        #region Fields and propertyes
        Browsers.BrowsersEnum private_Browser;
        /// <summary>
        /// Setter returns early on an unchanged value, so the icon and history update only on a
        /// real change.
        /// </summary>
        Browsers.BrowsersEnum Browser
        {
            get { return private_Browser; }
            set
            {
                if (value == private_Browser)
                    return;

                private_Browser = value;

                BrowserItem browserItem = Browsers.GetBrowser(private_Browser);
                browser_Choice_DropDown.Image = browserItem.Image16;

                // Saving the browser here means every change, including one made from the popup
                // menu, is kept for the next time the dialog opens.
                historyData.SetBrowser(private_Browser);
            }
        }

        URLInfo private_URL;
        URLInfo URL
        {
            get { return private_URL; }
            set
            {
                if (value == private_URL)
                    return;
                
                private_URL = value;
                // Text is written only when it differs, so a change that came from the editor
                // itself is not written back into it.
                if (url_ChoiceEdit.Text != (string)private_URL)
                    url_ChoiceEdit.Text = private_URL;

                // Every URL change rebuilds the placeholder editors, so values typed for an
                // earlier URL are replaced.
                LoadTemplates();
            }
        }

        readonly OpenUrlHistoryData historyData = new OpenUrlHistoryData { UpdatingMode = OpenUrlHistoryData.HistoryUpdatingMode.Automatic };
        #endregion Fields and propertyes

        #region Class creation/destroing
        /// <summary>
        /// A browser of None on the service falls back to the traveler's browser. Exceptions are
        /// swallowed, so a failed open is silent.
        /// </summary>
        internal static void Open(URLServiceInfo urlService, List<Browsers.SubstInfo> substs = null, Localization.LinkSettings traveler = null, Controller controller = null)
        {
            try
            {
                if (traveler == null)
                    traveler = new Localization.LinkSettings(null);

                Browsers.BrowsersEnum browser = urlService.Browser;

                if (browser == Browsers.BrowsersEnum.None)
                    browser = traveler.Browser;

                Open(urlService.URL, browser, null, null, substs, traveler, controller);
            }
            catch { }
        }
        internal static void Open(URLInfo url, Browsers.BrowsersEnum browser, PathInfo file = null, string dir = null, List<Browsers.SubstInfo> substs = null, Localization.LinkSettings traveler = null, Controller controller = null)
        {
            try
            {
                {
                    bool containsTemplates = url.ContainsTemplates;
                    bool containsSubsts = substs != null;

                    // The dialog opens only when the URL has placeholders and no values were
                    // passed. A non-null substs list, even an empty one, goes straight to
                    // URLHelper.
                    if (containsTemplates && !containsSubsts)
                    {
                        OpenURL openURL = new OpenURL(url, traveler, controller);
                        openURL.ShowDialog();
                    }
                    else
                    {
                        URLHelper urlHelper = new URLHelper((string)url, browser, (string)file, substs);
                        urlHelper.TryOpenLink();
                    }
                }
            }
            catch { }
        }
        
        internal OpenURL(URLInfo url, Localization.LinkSettings traveler = null, Controller controller = null)
        {
            if (traveler == null)
                traveler = new Localization.LinkSettings(null);
            
            // History is loaded before the controls are built because the URL assignment and the
            // recent-URL list below both read from it.
            historyData.LoadHistory();

            InitializeComponent();

            if (controller != null)
                controller.Forms.RegisterModalForm(this);

            try
            {
                // Subscribed before URL is assigned, since that assignment creates the placeholder
                // editors through LoadTemplates.
                subst_Control.HistoryRequest += historyData.GetEntries;

                URL = url;

                url_ChoiceEdit.Properties.Items.AddRange(historyData.GetRecentUrls());
            }
            catch { }

            //-Browsers
            foreach (Browsers.BrowsersEnum type in Browsers.Found)
            {
                BrowserItem item = Browsers.GetBrowser(type);
                // Only browsers whose LocalProfile is false get a menu entry; Tag carries the enum
                // value that browserButton_ItemClick reads back.
                if (item.LocalProfile == false)
                {
                    DevExpress.XtraBars.BarButtonItem button = new DevExpress.XtraBars.BarButtonItem();

                    button.Caption = item.Title;
                    button.Glyph = item.Image16;
                    button.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                    button.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(browserButton_ItemClick);

                    button.Tag = item.Browser;

                    browsers_PopupMenu.AddItem(button);
                }
            }

            // Browser choice falls back in order: the browser saved in history, then the
            // traveler's browser, then the system browser.
            Browser = historyData.GetBrowser();
            if (Browser == Browsers.BrowsersEnum.None)
                Browser = traveler.Browser;
            if (Browser == Browsers.BrowsersEnum.None)
                Browser = Browsers.BrowsersEnum.System;
        }
        #endregion Class creation/destroing

        #region IComponentsPublisher
        public ComponentCollection Components
        {
            get
            {
                // Container is created on demand so the collection can be returned even when no
                // designer components were made.
                if (components == null)
                    components = new Container();

                return components.Components;
            }
        }
        #endregion IComponentsPublisher

        #region Resize of substs control
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // ClientRightBound is a screen X coordinate, the left edge of the URL editor,
            // recomputed on every resize.
            subst_Control.ClientRightBound = fieldSet1Layout.PointToScreen(new System.Drawing.Point(url_ChoiceEdit.Left, 0)).X;
        }
        #endregion

        #region ProcessDialogKey
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                // Down opens the list of the URL box, the browser menu, or any other focused combo
                // box such as a placeholder editor. Any other key goes to the base handling.
                case Keys.Down:
                    if (ActiveControl == url_ChoiceEdit)
                    {
                        url_ChoiceEdit.ShowPopup();
                        return true;
                    }
                    if (ActiveControl == browser_Choice_DropDown)
                    {
                        browser_Choice_DropDown.ShowDropDown();
                        return true;
                    }
                    if (ActiveControl is ComboBoxEdit)
                    {
                        ((ComboBoxEdit)ActiveControl).ShowPopup();
                        return true;
                    }
                    break;
            }

            return base.ProcessDialogKey(keyData);
        }
        #endregion ProcessDialogKey

        #region Event handlers
        void browserButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarButtonItem button = (DevExpress.XtraBars.BarButtonItem)e.Item;

            Browsers.BrowsersEnum browser_Choice = (Browsers.BrowsersEnum)button.Tag;
            // Browser is set before opening so the link uses it and history records it.
            Browser = browser_Choice;

            BtnOpenLink_Click(null, null);

            Close();
        }
        void checkCloseHotkey_Click(object sender, EventArgs e)
        {
            // Reached by clicking the drop-down and, as the AcceptButton, by Enter. The link opens
            // if the drop-down itself has focus or no placeholder box is blank or whitespace.
            bool has_empty_subst = subst_Control.combos.Any(edit => string.IsNullOrWhiteSpace(edit.Text));
            
            if (ActiveControl == browser_Choice_DropDown || !has_empty_subst)
            {
                BtnOpenLink_Click(null, null);
                Close();
            }
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        void url_Edit_TextChanged(object sender, EventArgs e)
        {
            URL = (URLInfo)url_ChoiceEdit.Text;
        }
        #endregion Event handlers

        #region Helpers
        void BtnOpenLink_Click(object sender, EventArgs e)
        {
            try
            {
                List<Browsers.SubstInfo> substs = new List<Browsers.SubstInfo>();

                // Each entered value is stored as a visit and turned into a SubstInfo carrying its
                // key, codepage and value.
                foreach (SubstValueRecord record in subst_Control.SubstValuesBuffer)
                {
                    historyData.AddVisit(record);

                    substs.Add(new Browsers.SubstInfo(record.Key, record.Codepage, record.Value));
                }
                
                historyData.AddUrl((string)URL);
                // Any exception in recording or opening is swallowed, so the dialog gives no
                // error.
                historyData.Activator();

                if (substs.Count > 0)
                {
                    string firstSubst = (from s in substs
                                         select s.Value).First();

                    System.Diagnostics.Debug.WriteLine(firstSubst);
                }

                URLHelper urlHelper = new URLHelper((string)URL, Browser, null, substs);
                urlHelper.TryOpenLink();
            }
            catch { }
        }
        
        void LoadTemplates()
        {
            char placeholderKeyChar = ':';
            Regex parameterRegex = new Regex($@"{placeholderKeyChar}\w");

            // Templates combining:
            Dictionary<string, int> substKeys = new Dictionary<string, int>();
            Dictionary<string, string> substValues = new Dictionary<string, string>();
            
            MatchCollection mc = parameterRegex.Matches((string)URL);
            foreach (Match m in mc)
            {
                string key = m.ToString();

                // Assigning by key collapses a placeholder that repeats into a single entry.
                substKeys[key] = 0;
            }

            // Values dictionary is passed empty, so the editors start without preset values.
            subst_Control.LoadSubsts(substKeys, substValues);

            // Templates Positioning:
            int TabIndex = 2;
            foreach (ComboBoxEdit c in subst_Control.combos)
            {
                // Second button of each placeholder box is hidden.
                c.Properties.Buttons[1].Visible = false;

                // Placeholder boxes are numbered from 2 in the order subst_Control lists them, for
                // example 2, 3 and 4 for three boxes.
                c.TabIndex = TabIndex++;
            }
        }
        #endregion
    }
}
