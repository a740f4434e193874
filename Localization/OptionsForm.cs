/*
 * Edits the controller's settings through font, links, highlight, form-filler and general tabs.
 * The constructor ties each panel to the shared components container, loads the current font and
 * pinned flag, and may preselect a tab by name. Font edits replace the settings' DisplayFont as
 * the user changes name or size; Cancel restores the font captured at opening, while OK writes the
 * pinned flag and asks each panel to save, keeping the dialog open if one refuses. Closing always
 * saves settings to file when a controller is set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace Localization
{
    /// <summary>
    /// 프로그램의 표준 설정 창입니다.
    /// </summary>
    internal sealed partial class OptionsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 디자이너를 지원하기 위해 필요한 생성자입니다.
        /// </summary>
        public OptionsForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// pageName picks the opening tab: "general", "Bookmarks", or any tab page's Name; null or
        /// an unmatched name keeps the font page.
        /// </summary>
        public OptionsForm(WebLinkCollection.Controller controller, string pageName = null)
        {
            this.controller = controller;
            InitializeComponent();
            // The panels register their components here, and InitializeComponent creates no
            // container, so one is made on demand.
            if (components == null) components = new System.ComponentModel.Container();

            spellCheckPanel.AttachController(components, this.controller);
            highlightPanel.Init(components, this.controller);
            formFillerPanel.LoadMenuFlags(components);

            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 85, 18, 57);

            this.controller.Forms.RegisterModalForm(this);

            defaultsButton.Width = Math.Max(defaultsButton.Width, defaultsButton.CalcBestSize().Width + 12);

            // Captured for Cancel to restore, and loaded into the editors before the changing
            // handler is attached, so filling them in does not write a new font.
            currentFont = this.controller.GetSettings().DisplayFont;
            fontEdit.EditValue = currentFont.FontFamily.Name;
            fontSizeTrackBar.EditValue = currentFont.Size;
            ChangingEventHandler fontChangingHandler = new ChangingEventHandler(this.OnFontChanging);
            fontEdit.EditValueChanging += fontChangingHandler;
            fontSizeTrackBar.EditValueChanging += fontChangingHandler;

            spellCheckPanel.AttachController(components, this.controller);
            highlightPanel.Init(components, this.controller);
            formFillerPanel.LoadMenuFlags(components);

            // The box shows the inverse of PinnedToTaskbar; OnOkClick inverts it back.
            optionCheckBox.Checked = !this.controller.GetSettings().PinnedToTaskbar;

            if (pageName != null)
            {
                // The main window asks for the general page, the Start menu for the services page;
                // an unknown page name leaves the designer's default page, the font page, selected.
                XtraTabPage page = pageName == "general" ? generalPage : pageName == "Bookmarks" ? highlightPage : tabControl.TabPages.FirstOrDefault(candidate => candidate.Name == pageName);

                // FirstOrDefault yields null for an unmatched name, which leaves the selection
                // alone.
                if (page != null) tabControl.SelectedTabPage = page;
            }
        }

        /// <summary> Shows the links page (WebLinkEditorControl.QueueLinkSave). </summary>
        internal void SelectLinksPage()
        {
            tabControl.SelectedTabPage = linksPage;
        }

        private void OnDefaultsClick(object sender, EventArgs e)
        {
            // Only the visible tab is reset; the links page has no branch, so Defaults does
            // nothing there.
            if (tabControl.SelectedTabPage == fontPage)
            {
                // Setting the editors raises OnFontChanging, so the default font reaches the
                // settings at once.
                fontEdit.EditValue = "دk";
                fontSizeTrackBar.EditValue = 10f;
            }
            else if (tabControl.SelectedTabPage == highlightPage)
            {
                highlightPanel.ResetDefaults();
            }
            else if (tabControl.SelectedTabPage == formFillerPage)
            {
                formFillerPanel.SetInitialChecks();
            }
            else if (tabControl.SelectedTabPage == generalPage)
            {
                optionCheckBox.Checked = true;
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            controller.GetSettings().PinnedToTaskbar = !optionCheckBox.Checked;
            // The checks short-circuit, so panels after the first refusal are not saved; the
            // pinned flag above is already written either way.
            if (!spellCheckPanel.CanDefer() || !highlightPanel.SaveSettings() || !formFillerPanel.TrySaveSettings())
            {
                // None cancels the button's OK result and keeps the dialog open.
                base.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Needed because OnFontChanging writes each chosen font into the settings before OK.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            // The font was applied while choosing; Cancel puts back the one the dialog opened with.
            controller.GetSettings().DisplayFont = currentFont;
        }

        /// <summary>
        /// Writes the settings the dialog changed (the font is applied while choosing) at once,
        /// rather than on the controller's next save.
        /// </summary>
        private void Ⴗ(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, so Cancel also saves, with the restored font.
            if (controller != null)
                controller.GetSettings().SaveToFile();
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            // Each tab has its own help topic; the general tab falls to the last branch.
            if (tabControl.SelectedTabPage == fontPage)
            {
                WebLinkCollection.HelpInfo.ShowHelp(this, "ႰႴâ");
            }
            else if (tabControl.SelectedTabPage == linksPage)
            {
                WebLinkCollection.HelpInfo.ShowHelp(this, "ႰႴã");
            }
            else if (tabControl.SelectedTabPage == highlightPage)
            {
                WebLinkCollection.HelpInfo.ShowHelp(this, "ႰႴä");
            }
            else if (tabControl.SelectedTabPage == formFillerPage)
            {
                WebLinkCollection.HelpInfo.ShowHelp(this, "ႰႴå");
            }
            else
            {
                WebLinkCollection.HelpInfo.ShowHelp(this, "ႰႴæ");
            }
        }

        /// <summary>
        /// Builds a font from the editor being changed plus the other editor's current value, e.g.
        /// a new name with the track bar at 9 gives that name at 9 points.
        /// </summary>
        private void OnFontChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                Font font = null;
                // A string comes from the font-name editor; otherwise the value is a size from the
                // track bar (8 to 16).
                if (e.NewValue is string)
                {
                    font = new Font((string)e.NewValue, float.Parse(Convert.ToString(fontSizeTrackBar.EditValue)));
                }
                else
                {
                    font = new Font((string)fontEdit.EditValue, float.Parse(e.NewValue.ToString()));
                }
                // Any exception while parsing or building leaves the previous DisplayFont in
                // place, since the catch ignores it.
                controller.GetSettings().DisplayFont = font;
            }
            catch { }
        }
    }
}
