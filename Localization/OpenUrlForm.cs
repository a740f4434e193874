/*
 * Opens a URL in a chosen browser, and first shows a dialog to collect values when the URL has
 * templates and no substitution list was passed. OpenFromService and OpenUrl either give the URL
 * straight to URLHelper or build the form. In the form, the CurrentURL setter rebuilds the
 * template editors from the regex matches, and the CurrentBrowser setter updates the button image
 * and the history. The Probe button, or a browser picked from the popup menu, saves the
 * substitutions and URL to history, builds SubstInfo values, opens the link and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using WebLinkCollection;
using static WebLinkCollection.Browsers;
using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace Localization {
  internal sealed partial class OpenUrlForm : XtraForm, IComponentsPublisher {
    private BrowsersEnum _currentBrowser;
    private URLInfo _currentURL;

    /// <summary>
    /// Uses the settings' browser when the service entry names none; every exception is swallowed,
    /// so a failed open never reaches the caller.
    /// </summary>
    internal static void OpenFromService(URLServiceInfo info, List<SubstInfo>? substituts = null, LinkSettings? settings = null, Controller? controller = null) {
      try {
        settings ??= new LinkSettings(null, IntPtr.Zero);
        BrowsersEnum browser = info.Browser;
        if (browser == BrowsersEnum.None)
          browser = settings.Browser;
        OpenUrl((URLInfo)info.URL, browser, null, substituts, settings, controller);
      }
      catch { }
    }

    internal static void OpenUrl(URLInfo info, BrowsersEnum browser, PathInfo? pathInfo = null, List<SubstInfo>? substituts = null, LinkSettings? settings = null, Controller? controller = null) {
      try {
        // The form appears only when the URL has templates and the caller passed no list; an empty
        // list still goes straight to URLHelper.
        if (info.ContainsTemplates && substituts is null) {
          Program.InitializeGUI();
          OpenUrlForm form = new(info, settings, controller);
          // Show is not modal, so this returns before the user fills in the templates.
          form.Show();
          return;
        }
        URLHelper _Helper = new((string)info, browser, pathInfo?.Path, substituts);
        _Helper.TryOpenLink();
      }
      catch { }
    }

    private BrowsersEnum CurrentBrowser {
      get => _currentBrowser;
      set {
        // Skipping an unchanged value avoids reloading the image and rewriting the history for the
        // same browser.
        if (value == _currentBrowser)
          return;
        _currentBrowser = value;
        BrowserItem browser = Browsers.GetBrowser(_currentBrowser);
        btnNext.Image = browser.Image16;
        _DataHistory.SetBrowser(_currentBrowser);
      }
    }

    private URLInfo CurrentURL {
      get => _currentURL;
      set {
        // Compares references, so a different URLInfo instance with the same text still rebuilds
        // the editors.
        if (ReferenceEquals(value, _currentURL))
          return;
        _currentURL = value;
        // The text is written only when it differs, so the setter does not re-enter through
        // cboxCurrentURL_EditValueChanged.
        if (cboxCurrentURL.Text != (string)_currentURL)
          cboxCurrentURL.Text = (string)_currentURL;
        _UpdateTemplateBoxes();
      }
    }

    private OpenUrlHistoryData _DataHistory = new () {
      UpdatingMode = OpenUrlHistoryData.HistoryUpdatingMode.Automatic
    };
    internal OpenUrlForm(URLInfo info, LinkSettings? settings = null, Controller? controller = null) {
      settings ??= new LinkSettings(null, IntPtr.Zero);
      // History is loaded before the controls are built, because the resolver and the recent URL
      // list below read from it.
      _DataHistory.LoadHistory();
      InitializeComponent();
      KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 110, 906, 929);
      controller?.Forms.RegisterModalForm(this);
      // Setting CurrentURL rebuilds the template editors; failures here are ignored so the form
      // still opens.
      try {
        _selectTextControl.Resolver += _DataHistory.GetEntries;
        CurrentURL = info;
        cboxCurrentURL.Properties.Items.AddRange(_DataHistory.GetRecentUrls());
      }
      catch {
      }
      foreach (BrowsersEnum b in Browsers.Found) {
        BrowserItem browser = Browsers.GetBrowser(b);
        // Only browsers without a local profile get a menu item, and the item's Tag holds the
        // browser value that _ItemClick reads back.
        if (!browser.LocalProfile) {
          BarButtonItem _ButtonItem = new() {
            Caption = browser.Title
          };
          _ButtonItem.Glyph = browser.Image16;
          _ButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
          _ButtonItem.ItemClick += _ItemClick;
          _ButtonItem.Tag = browser.Browser;
          _PopupMenu.AddItem(_ButtonItem);
        }
      }
      // The browser comes from history first, then from settings, then falls back to the system
      // browser.
      CurrentBrowser = _DataHistory.GetBrowser();
      if (CurrentBrowser == BrowsersEnum.None)
        CurrentBrowser = settings.Browser;
      if (CurrentBrowser == BrowsersEnum.None)
        CurrentBrowser = BrowsersEnum.System;
    }

    protected override void OnResize(EventArgs e) {
      base.OnResize(e);
      _selectTextControl.SetSelectedIndex(tlpMain.PointToClient(new Point(cboxCurrentURL.Right, 0)).X);
    }

    protected override bool ProcessDialogKey(Keys keyData) {
      switch (keyData) {
        // Down opens the URL list, the browser menu or another combo box's list instead of moving
        // focus.
        case Keys.Down when ActiveControl == cboxCurrentURL:
          cboxCurrentURL.ShowPopup();
          return true;
        case Keys.Down when ActiveControl == btnNext:
          btnNext.ShowDropDown();
          return true;
        case Keys.Down when ActiveControl is ComboBoxEdit comboBox:
          comboBox.ShowPopup();
          return true;
        default:
          return base.ProcessDialogKey(keyData);
      }
    }

    private void _ItemClick(object? sender, ItemClickEventArgs e) {
      CurrentBrowser = (BrowsersEnum)e.Item.Tag;
      SearchMatchedURLs();
      Close();
    }

    private void SearchMatchedURLs() {
      try {
        List<SubstInfo> substList = new();
        // Each substitution is logged as a visit and turned into a SubstInfo that keeps its key,
        // codepage and value.
        foreach (SubstValueRecord vr in _selectTextControl.substitutions) {
          _DataHistory.AddVisit(vr);
          substList.Add(new SubstInfo(vr.Key, vr.Codepage, vr.Value));
        }
        _DataHistory.AddUrl((string)CurrentURL);
        _DataHistory.Activator();
        
        if (substList.Any()) {
          var s = substList.First().Value;
          LoadFirstFieldSelector.ApplyFirstSubstitution(s, 42, 98);
        }

        URLHelper _Helper = new((string)CurrentURL, CurrentBrowser, null, substList);
        _Helper.TryOpenLink();
      }
      catch { }
    }

    private void _UpdateTemplateBoxes() {
      Regex _SubstRe = new(ShellProperties.PropertySystemCommunication.GetDecodedString(257380292));
      Dictionary<string, int> _GroupByKeys = new();
      Dictionary<string, string> _SelectedKeys = new();
      // Each match's full text is used as a key, so a template that repeats reaches RebuildEditors
      // only once.
      var match = _SubstRe.Match((string)CurrentURL);
      while (match.Success) {
        string _key = match.Value;
        _GroupByKeys[_key] = 0;
        match = match.NextMatch();
      }
      _selectTextControl.RebuildEditors(_GroupByKeys, _SelectedKeys);
      // Editors get tab indexes in their listed order starting at 2, and each editor's second
      // button is hidden.
      int _index = 2;
      foreach (var _CBox in _selectTextControl.editors) {
        _CBox.Properties.Buttons[1].Visible = false;
        _CBox.TabIndex = _index++;
      }
    }

    private void btnNext_Click(object? sender, EventArgs e) {
      // Enter reaches this through AcceptButton; unless the button itself has focus, nothing
      // happens while any template editor is blank.
      if (ActiveControl != btnNext && _selectTextControl.editors.Any(x => string.IsNullOrWhiteSpace(x.Text)))
        return;
      SearchMatchedURLs();
      Close();
    }

    private void btncan_Click(object? sender, EventArgs e) => Close();

    private void cboxCurrentURL_EditValueChanged(object? sender, EventArgs e) => CurrentURL = (URLInfo)cboxCurrentURL.Text;

    public ComponentCollection Components {
      get {
        // Creates the container on first use, so callers always get a collection, even before
        // InitializeComponent runs.
        if (components == null)
          components = new Container();
        return components.Components;
      }
    }
  }
}
