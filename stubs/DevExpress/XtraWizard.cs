// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    /// <summary>A page of a wizard: a panel with a title (Text) shown in the wizard's header.</summary>
    public partial class BaseWizardPage : Panel
    {
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
        public bool AllowFinish { get; set; } = true;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); (Parent as WizardControl)?.UpdateView(); }
    }

    public partial class WizardPage : BaseWizardPage
    {
        private string descriptionText;
        public string DescriptionText { get => descriptionText ?? ""; set { descriptionText = value; (Parent as WizardControl)?.UpdateView(); } }
    }

    public partial class BaseWelcomeWizardPage : BaseWizardPage
    {
        private string introductionText, proceedText;
        public string IntroductionText { get => introductionText ?? ""; set { introductionText = value; (Parent as WizardControl)?.UpdateView(); } }
        public string ProceedText { get => proceedText ?? ""; set { proceedText = value; (Parent as WizardControl)?.UpdateView(); } }
    }

    public partial class WelcomeWizardPage : BaseWelcomeWizardPage { }

    public partial class CompletionWizardPage : BaseWelcomeWizardPage
    {
        private string finishText;
        public string FinishText { get => finishText ?? ""; set { finishText = value; (Parent as WizardControl)?.UpdateView(); } }
    }

    public partial class WizardPageCollection : CollectionBase
    {
        private readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public BaseWizardPage this[int index] => (BaseWizardPage)List[index];
        public int Add(BaseWizardPage page) => List.Add(page);
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) List.Add(p); }
        public int IndexOf(BaseWizardPage page) => List.IndexOf(page);
        protected override void OnInsertComplete(int index, object value)
        {
            var page = (BaseWizardPage)value;
            if (page.Parent != owner) owner.Controls.Add(page);
            owner.UpdateView();
        }
    }

    public enum WizardButton { Back, Next, Finish, Cancel, Help }

    public partial class WizardCommandButtonInfo
    {
        internal readonly Button Button;
        internal WizardCommandButtonInfo(Button button) { Button = button; }
        public bool Enabled { get => Button.Enabled; set => Button.Enabled = value; }
        public bool Visible { get => Button.Visible; set => Button.Visible = value; }
        public string Text { get => Button.Text; set => Button.Text = value; }
    }

    public partial class CustomizeCommandButtonsEventArgs : EventArgs
    {
        internal CustomizeCommandButtonsEventArgs(WizardControl wizard, BaseWizardPage page)
        {
            Page = page;
            PrevButton = new WizardCommandButtonInfo(wizard.BackButton);
            NextButton = new WizardCommandButtonInfo(wizard.NextButton);
            FinishButton = NextButton;
            CancelButton = new WizardCommandButtonInfo(wizard.CancelButton);
            HelpButton = new WizardCommandButtonInfo(wizard.HelpButton);
        }
        public BaseWizardPage Page { get; }
        public WizardCommandButtonInfo PrevButton { get; }
        public WizardCommandButtonInfo NextButton { get; }
        public WizardCommandButtonInfo FinishButton { get; }
        public WizardCommandButtonInfo CancelButton { get; }
        public WizardCommandButtonInfo HelpButton { get; }
    }
    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    public partial class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page) { PrevPage = prevPage; Page = page; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    /// <summary>
    /// Shows one page at a time, with its title above and Back/Next/Finish/Cancel/Help buttons below.
    /// Next on the last page is Finish; FinishClick and CancelClick are raised when they are pressed.
    /// </summary>
    public partial class WizardControl : Control
    {
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 56, Padding = new Padding(12, 8, 12, 4), Font = new Font(Control.DefaultFont.FontFamily, 12f), BackColor = SystemColors.Window };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        internal readonly Button BackButton = new Button(), NextButton = new Button(), CancelButton = new Button(), HelpButton = new Button();
        private BaseWizardPage selected;
        private string previousText = "< Back", nextText = "Next >", finishText = "Finish", cancelText = "Cancel", helpText = "Help";
        private bool helpVisible = true;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            buttons.Controls.AddRange(new Control[] { CancelButton, NextButton, BackButton, HelpButton });
            Controls.Add(header);
            Controls.Add(buttons);
            BackButton.Click += (s, e) => SelectedPageIndex = Math.Max(0, SelectedPageIndex - 1);
            NextButton.Click += (s, e) => OnNext();
            CancelButton.Click += (s, e) => { var a = new CancelEventArgs(); CancelClick?.Invoke(this, a); };
            HelpButton.Click += (s, e) => OnHelpRequested(new HelpEventArgs(MousePosition));
            UpdateView();
        }

        public WizardPageCollection Pages { get; }
        public WizardStyle WizardStyle { get; set; }
        public Image Image { get; set; }

        public string PreviousText { get => previousText; set { previousText = value; UpdateView(); } }
        public string NextText { get => nextText; set { nextText = value; UpdateView(); } }
        public string FinishText { get => finishText; set { finishText = value; UpdateView(); } }
        public string CancelText { get => cancelText; set { cancelText = value; UpdateView(); } }
        public string HelpText { get => helpText; set { helpText = value; UpdateView(); } }
        public bool HelpVisible { get => helpVisible; set { helpVisible = value; UpdateView(); } }

        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;
        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;
        public event WizardPageChangedEventHandler SelectedPageChanged;

        public BaseWizardPage SelectedPage
        {
            get => selected ?? (Pages.Count > 0 ? Pages[0] : null);
            set
            {
                if (value == selected) return;
                var prev = selected;
                selected = value;
                UpdateView();
                SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, value));
            }
        }

        public int SelectedPageIndex
        {
            get => SelectedPage == null ? -1 : Pages.IndexOf(SelectedPage);
            set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
        }

        private bool IsLast => SelectedPageIndex == Pages.Count - 1;

        private void OnNext()
        {
            if (!IsLast) { SelectedPageIndex++; return; }
            var e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            if (!e.Cancel) FindForm()?.Close();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page)
            {
                page.Dock = DockStyle.Fill;
                page.BringToFront();
                if (Pages.IndexOf(page) < 0) Pages.Add(page);
                UpdateView();
            }
        }

        internal void UpdateView()
        {
            var page = SelectedPage;
            foreach (BaseWizardPage p in Pages) p.Visible = p == page;
            string description = (page as WizardPage)?.DescriptionText;
            header.Text = page == null ? "" : string.IsNullOrEmpty(description) ? page.Text : page.Text + Environment.NewLine + description;
            BackButton.Text = previousText;
            NextButton.Text = IsLast ? finishText : nextText;
            CancelButton.Text = cancelText;
            HelpButton.Text = helpText;
            HelpButton.Visible = helpVisible;
            BackButton.Enabled = SelectedPageIndex > 0 && (page?.AllowBack ?? true);
            NextButton.Enabled = page?.AllowNext ?? false;
            if (page != null) CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(this, page));
        }
    }
}
