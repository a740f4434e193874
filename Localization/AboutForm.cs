/*
 * An About dialog that shows a license strip, a product label, the running assembly's version and
 * three clickable links, and closes itself when it loses activation. The owner-and-controller
 * constructor registers the dialog as modal with the controller, positions it against its owner
 * and then fills in the version text. The suppressDeactivate flag links the deactivate handler and
 * the contact-link handler, so a message box shown by this form doesn't close it. The contact link
 * runs an update check and then either starts the update or reports the result.
 */
namespace Localization
{
    using CALVETO.Localization;
    using DevExpress.XtraEditors;
    using Extenders;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using WebLinkCollection;

    internal sealed partial class AboutForm : XtraForm, IComponentsPublisher
    {
        private IContainer components;
        private LabelControl lblLicensedUser;
        private LinkLabel lnkWebsite;
        private LabelControl lblVersionNumber;
        private LabelControl lblVersion;
        private LabelControl lblLicenseTo;
        private SimpleButton btnClose;
        private PictureBox picLicense;
        private LabelControl lblProduct;
        private FlowLayoutPanel pnlLicense;
        private TableLayoutPanel tblBodyPanel;
        private LinkLabel lnkSupportEmail;
        private LinkLabel lnkContact;
        private Controller controller;
        private bool suppressDeactivate;

        /// <summary>
        /// The container is created lazily on first read, because InitializeComponent never assigns
        /// it.
        /// </summary>
        public ComponentCollection Components
        {
            get
            {
                if (this.components == null)
                {
                    this.components = new Container();
                }
                return this.components.Components;
            }
        }

        /// <summary>
        /// The container is disposed only if Components created it; the base form is always
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended until the end, so all positions are computed once. The one-column
        /// table stacks, from the top: license strip, product, version, website, contact, support
        /// and Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVersionNumber = new LabelControl();
            this.lblVersion = new LabelControl();
            this.lblLicenseTo = new LabelControl();
            this.lblLicensedUser = new LabelControl();
            this.lnkWebsite = new LinkLabel();
            this.btnClose = new SimpleButton();
            this.lblProduct = new LabelControl();
            this.picLicense = new PictureBox();
            this.pnlLicense = new FlowLayoutPanel();
            this.tblBodyPanel = new TableLayoutPanel();
            this.lnkSupportEmail = new LinkLabel();
            this.lnkContact = new LinkLabel();
            ((ISupportInitialize) this.picLicense).BeginInit();
            this.pnlLicense.SuspendLayout();
            this.tblBodyPanel.SuspendLayout();
            base.SuspendLayout();
            this.lblVersionNumber.Anchor = AnchorStyles.None;
            this.lblVersionNumber.Location = new System.Drawing.Point(64, 50);
            this.lblVersionNumber.Name = "txtWorkKindName";
            this.lblVersionNumber.Size = new Size(74, 13);
            this.lblVersionNumber.TabIndex = 8;
            this.lblVersionNumber.Text = "txtWorkKindName";
            this.lblVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblVersion.Appearance.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.lblVersion.Appearance.ForeColor = Lucene.Net.Search.CacheEntry.Ⴐ(53, 27);
            this.lblVersion.Location = new System.Drawing.Point(101, 5);
            this.lblVersion.Margin = new Padding(0, 0, 3, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(69, 23);
            this.lblVersion.TabIndex = 12;
            this.lblVersion.Text = "Version {0}";
            this.lblLicenseTo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblLicenseTo.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.lblLicenseTo.Appearance.ForeColor = Lucene.Net.Store.NativeFSLockFactory.Ⴐ(475, 405);
            this.lblLicenseTo.Location = new System.Drawing.Point(34, 5);
            this.lblLicenseTo.Margin = new Padding(0, 0, 3, 0);
            this.lblLicenseTo.Name = "lblLicenseTo";
            this.lblLicenseTo.Size = new Size(0x24, 0x17);
            this.lblLicenseTo.TabIndex = 11;
            this.lblLicenseTo.Text = "License to:";
            this.lblLicensedUser.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblLicensedUser.Appearance.Font = new Font("맑은 고딕", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0xcc);
            this.lblLicensedUser.Appearance.ForeColor = Lucene.Net.Search.BooleanScorer.ႳႭႼ.Ⴗ(375, 323);
            this.lblLicensedUser.Location = new System.Drawing.Point(73, 5);
            this.lblLicensedUser.Margin = new Padding(0, 0, 3, 0);
            this.lblLicensedUser.Name = "lblLicensedUser";
            this.lblLicensedUser.Size = new Size(0x19, 0x17);
            this.lblLicensedUser.TabIndex = 4;
            this.lblLicensedUser.Text = "你";
            this.lnkWebsite.Anchor = AnchorStyles.None;
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkWebsite.LinkArea = new LinkArea(11, 114);
            this.lnkWebsite.Location = new System.Drawing.Point(22, 69);
            this.lnkWebsite.Margin = new Padding(3);
            this.lnkWebsite.Name = "lnkObvarenWebsite";
            this.lnkWebsite.Size = new Size(159, 21);
            this.lnkWebsite.TabIndex = 7;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "http://www.weblinks.example/";
            this.lnkWebsite.UseCompatibleTextRendering = true;
            this.lnkWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(63, 157);
            this.btnClose.LookAndFeel.SkinName = "Office 2010 Blue";
            this.btnClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClose.Margin = new Padding(3, 0x11, 3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(76, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.lblProduct.Anchor = AnchorStyles.None;
            this.lblProduct.Location = new System.Drawing.Point(0x1a, 0x1f);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(0x97, 13);
            this.lblProduct.TabIndex = 13;
            this.lblProduct.Text = "网页集锦 Web Link Collection";
            this.picLicense.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.picLicense.Image = dialog_resources.FavoriteStar_FrontFacing_48x48_72;
            this.picLicense.Location = new System.Drawing.Point(0, 0);
            this.picLicense.Margin = new Padding(0, 0, 6, 0);
            this.picLicense.Name = "picLicense";
            this.picLicense.Size = new Size(0x1c, 0x1c);
            this.picLicense.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLicense.TabIndex = 3;
            this.picLicense.TabStop = false;
            this.pnlLicense.Anchor = AnchorStyles.None;
            this.pnlLicense.AutoSize = true;
            this.pnlLicense.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlLicense.Controls.Add(this.picLicense);
            this.pnlLicense.Controls.Add(this.lblLicenseTo);
            this.pnlLicense.Controls.Add(this.lblLicensedUser);
            this.pnlLicense.Controls.Add(this.lblVersion);
            this.pnlLicense.Location = new System.Drawing.Point(15, 0);
            this.pnlLicense.Margin = new Padding(15, 0, 15, 0);
            this.pnlLicense.Name = "pnlLicense";
            this.pnlLicense.Size = new Size(173, 0x1c);
            this.pnlLicense.TabIndex = 14;
            this.pnlLicense.WrapContents = false;
            this.tblBodyPanel.AutoSize = true;
            this.tblBodyPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblBodyPanel.ColumnCount = 1;
            this.tblBodyPanel.ColumnStyles.Add(new ColumnStyle());
            this.tblBodyPanel.Controls.Add(this.btnClose, 0, 6);
            this.tblBodyPanel.Controls.Add(this.lnkSupportEmail, 0, 5);
            this.tblBodyPanel.Controls.Add(this.lnkContact, 0, 4);
            this.tblBodyPanel.Controls.Add(this.lnkWebsite, 0, 3);
            this.tblBodyPanel.Controls.Add(this.lblVersionNumber, 0, 2);
            this.tblBodyPanel.Controls.Add(this.pnlLicense, 0, 0);
            this.tblBodyPanel.Controls.Add(this.lblProduct, 0, 1);
            this.tblBodyPanel.Location = new System.Drawing.Point(15, 15);
            this.tblBodyPanel.Name = "tblBodyPanel";
            this.tblBodyPanel.RowCount = 7;
            this.tblBodyPanel.RowStyles.Add(new RowStyle());
            this.tblBodyPanel.RowStyles.Add(new RowStyle());
            this.tblBodyPanel.RowStyles.Add(new RowStyle());
            this.tblBodyPanel.RowStyles.Add(new RowStyle());
            this.tblBodyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tblBodyPanel.RowStyles.Add(new RowStyle());
            this.tblBodyPanel.RowStyles.Add(new RowStyle());
            this.tblBodyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tblBodyPanel.Size = new Size(0xcb, 0xb8);
            this.tblBodyPanel.TabIndex = 15;
            this.lnkSupportEmail.Anchor = AnchorStyles.None;
            this.lnkSupportEmail.AutoSize = true;
            this.lnkSupportEmail.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkSupportEmail.LinkArea = new LinkArea(0, 130);
            this.lnkSupportEmail.Location = new System.Drawing.Point(0x3b, 0x74);
            this.lnkSupportEmail.Margin = new Padding(3);
            this.lnkSupportEmail.Name = "lnkSupportEmail";
            this.lnkSupportEmail.Size = new Size(0x55, 0x15);
            this.lnkSupportEmail.TabIndex = 15;
            this.lnkSupportEmail.TabStop = true;
            this.lnkSupportEmail.Text = "support@weblinks.example";
            this.lnkSupportEmail.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkSupportEmail.UseCompatibleTextRendering = true;
            this.lnkSupportEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSupportEmail_LinkClicked);
            this.lnkContact.Anchor = AnchorStyles.None;
            this.lnkContact.AutoSize = true;
            this.lnkContact.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkContact.LinkArea = new LinkArea(0, 130);
            this.lnkContact.Location = new System.Drawing.Point(0x31, 0x60);
            this.lnkContact.Margin = new Padding(3);
            this.lnkContact.Name = "lnkObvarenEmail";
            this.lnkContact.Size = new Size(0x69, 0x0e);
            this.lnkContact.TabIndex = 0x10;
            this.lnkContact.TabStop = true;
            this.lnkContact.Text = "contact@weblinks.example";
            this.lnkContact.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkContact.UseCompatibleTextRendering = true;
            this.lnkContact.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkContact_LinkClicked);
            base.AcceptButton = this.btnClose;
            base.Appearance.BackColor = Color.White;
            base.Appearance.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            base.Appearance.Options.UseBackColor = true;
            base.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(0xee, 0xf1);
            base.Controls.Add(this.tblBodyPanel);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "AboutBox1";
            base.Padding = new Padding(15, 15, 15, 0);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "关于";
            base.Deactivate += new EventHandler(this.AboutForm_Deactivate);
            ((ISupportInitialize) this.picLicense).EndInit();
            this.pnlLicense.ResumeLayout(false);
            this.pnlLicense.PerformLayout();
            this.tblBodyPanel.ResumeLayout(false);
            this.tblBodyPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// This constructor sets no controller, so placement, modal registration and the version
        /// text are all skipped.
        /// </summary>
        public AboutForm()
        {
            this.InitializeComponent();
        }

        public AboutForm(Form owner, Controller comp)
        {
            this.controller = comp;
            Lucene.Net.Index.SerialMergeScheduler.Ⴄ(this, this.controller.GetMainForm(), 547, 618);
            this.InitializeComponent();
            // This call comes after InitializeComponent, so the controls it receives already
            // exist.
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 100, 566, 541);
            comp.Forms.RegisterModalForm(this);
            // Both branches centre the form vertically on the owner; only the horizontal position
            // differs.
            if ((owner is MainForm) && Lucene.Net.Index.LogDocMergePolicy.Ⴄ(this.controller.GetMainForm().SecondaryForm, 538, 631))
            {
                MainForm mainForm = this.controller.GetMainForm();
                base.Left = Microsoft.WindowsAPICodePack.Shell.ShellSearchFolder.Ⴐ(mainForm, 620, 540) - (base.Width / 2);
                base.Top = ((owner.Top / 2) + (owner.Bottom / 2)) - (base.Height / 2);
            }
            else
            {
                // Each edge is halved before the sum. For example, Left 100, Right 500 and Width
                // 200 give 50 + 250 - 100 = 200.
                base.Left = ((owner.Left / 2) + (owner.Right / 2)) - (base.Width / 2);
                base.Top = (owner.Top / 2) + (owner.Bottom / 2) - (base.Height / 2);
            }
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            this.lblVersionNumber.Text = TextHelper.Fmt(LocalizationHelper.Localize("Version {0}", 100, 0), new object[] { executingAssembly.GetName().Version.ToString() });
        }

        private void AboutForm_Deactivate(object sender, EventArgs e)
        {
            // Any loss of activation, such as clicking the owner, closes the dialog unless a
            // handler has set the flag.
            if (!this.suppressDeactivate)
            {
                base.Close();
            }
        }

        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelper.TryBeginShellExecute(LocalizationHelper.Localize("http://www.weblinks.example/", 100, 0), null, -1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void lnkSupportEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelper.TryBeginShellExecute(LocalizationHelper.Localize("mailto:support@weblinks.example", 100, 0), null, -1);
        }

        private void lnkContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                LiveUpdateInfo updateInfo = new LiveUpdateInfo
                {
                    CurrentVersion = Assembly.GetExecutingAssembly().GetName().Version,
                    ManifestPath = "http://update.weblinks.example/weblinkcollection.xml",
                    ProductName = "Web Link Collection"
                };
                // A false result is reported as a failure. A true result with a DownloadLocation
                // starts the update; a true result without one means the running version is
                // current.
                if (!updateInfo.CheckForUpdate())
                {
                    // Show is modal and takes activation from this form. Without the flag,
                    // Deactivate would close the dialog underneath its message box. The flag is
                    // cleared once the box returns.
                    this.suppressDeactivate = true;
                    XtraMessageBox.Show(this, LocalizationHelper.Localize("Failed to upgrade web link collection. Please check network connection status and try again.", 100, 0), LocalizationHelper.Localize("Web Link Collection", 0, 0), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.suppressDeactivate = false;
                }
                else if (updateInfo.DownloadLocation != null)
                {
                    updateInfo.BeginUpdate(this.controller.GetSettings(), this.controller.GetMainForm());
                }
                else
                {
                    this.suppressDeactivate = true;
                    XtraMessageBox.Show(this, LocalizationHelper.Localize("You are using the latest version of Web Link Collection.", 100, 0), LocalizationHelper.Localize("Web Link Collection", 0, 0), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    this.suppressDeactivate = false;
                }
            }
            catch
            {
            }
        }
    }
}
