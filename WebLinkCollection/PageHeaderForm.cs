/*
 * A modal dialog that edits the heading text of a PageItem. The two-argument constructor copies
 * the item's Text into the edit box and centres the dialog on the owner form. Each edit re-runs
 * validation, so a heading that Extenders.TextHelper.Empty reports as empty disables OK and shows
 * a critical error mark. Only the OK click writes the text back to the item; Cancel and closing
 * the window leave it as it was. A nested module picks Russian or English strings from the
 * language of a strings object shared by all its instances.
 */
using System;
using System.Windows.Forms;
using CALVETO.Localization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace WebLinkCollection
{
    public partial class PageHeaderForm : DevExpress.XtraEditors.XtraForm, IComponentsPublisher
    {
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves it null.
        /// </summary>
        private PageItem pageitem;
        private System.ComponentModel.IContainer components;
        private TextEdit textBoxH1;
        private LabelControl labelH1;
        private SimpleButton buttonOk;
        private SimpleButton buttonCancel;
        /// <summary>
        /// Built with the components container, so Dispose releases it together with that
        /// container.
        /// </summary>
        private DXErrorProvider errorProvider;
        private TableLayoutPanel tableLayoutPanel;
        private FlowLayoutPanel flowLayoutPanel;

        internal sealed class FormLocalizationModule : CALVETO.Localization.WinFormsDevExpressLocalizationModule
        {
            /// <summary>
            /// Static, so the language is read once per process and later module instances reuse
            /// it.
            /// </summary>
            private static CALVETO.Framework.LocalizationStrings ls = null;

            public FormLocalizationModule() : base()
            {
                // The strings object is created once and shared by every instance of the module.
                if (ls == null) ls = new CALVETO.Framework.LocalizationStrings(CALVETO.Framework.PathExtensions.FileName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                // Any language other than "ru" or "en" leaves BaseDictionary unset by this module.
                switch (ls.Language)
                {
                    case "ru":
                        BaseDictionary = new System.Collections.Generic.Dictionary<string, string>()
                        {
                            { "FormOk", "&ОК" },
                            { "FormCancel", "Отмена" },
                            { "NodeNotFound", "Не указано имя объекта" },
                            { "Reorder", "Порядок" }
                        };
                        break;
                    case "en":
                        BaseDictionary = new System.Collections.Generic.Dictionary<string, string>()
                        {
                            { "FormOk", "&OK" },
                            { "FormCancel", "Cancel" },
                            { "NodeNotFound", "Empty object name" },
                            { "Reorder", "Reorder" }
                        };
                        break;
                } /*SWITCH*/
            }
        }

        /// <summary>
        /// Returns the collection of the container that also holds errorProvider, so components
        /// added through it are disposed with the form.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                // Created on demand so callers can add components even before InitializeComponent
                // has run.
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                } /*IF*/
                return (System.ComponentModel.ComponentCollection)components.Components;
            }
        }

        public PageHeaderForm()
        {
            InitializeComponent();
        }

        public PageHeaderForm(PageItem pageitem, Form owner_form)
        {
            // Stored before InitializeComponent so the field is set before any handler wired there
            // can run; the text is copied in only afterwards.
            this.pageitem = pageitem;
            InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 107, 571, 528);
            textBoxH1.Text = pageitem.Text;
            // Centres the dialog on the owner's bounds; StartPosition is Manual, so these values
            // are kept when the form is shown. Example: owner spanning 100..700 with Width 370
            // gives Left = 400 - 185 = 215.
            Left = (owner_form.Left + owner_form.Right) / 2 - Width / 2;
            // The same centring applies vertically. With an owner spanning 200..500 and Height
            // 130, Top = 350 - 65 = 285. Integer division drops the half pixel when a size is odd.
            Top = (owner_form.Top + owner_form.Bottom) / 2 - Height / 2;
        }

        private void OkButton_Click(object Sender, EventArgs ea)
        {
            // Second guard, since OK can still be clicked by an access key or by code while the
            // text is empty; the heading is then left unchanged.
            if (Extenders.TextHelper.Empty(textBoxH1.Text))
            {
                return;
            } /*IF*/
            // The heading is written only here, so Cancel or closing the window leaves pageitem
            // untouched.
            pageitem.Text = textBoxH1.Text;
            Close();
        }

        private void textBoxH1_TextChanged(object sender, EventArgs e)
        {
            // Re-runs validation on every keystroke, so OK is enabled or disabled at once rather
            // than when focus leaves the field.
            textBoxH1.DoValidate();
        }

        private void textBoxH1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Drives both the OK button state and the error flag from one test so they cannot
            // disagree.
            bool correct_input = !Extenders.TextHelper.Empty(textBoxH1.Text);
            // Keeps OK unclickable with the mouse while the heading is empty.
            buttonOk.Enabled = correct_input;
            if (correct_input)
            {
                // A null message clears any error mark set earlier.
                errorProvider.SetError(textBoxH1, null);
            }
            else
            {
                // "NodeNotFound" is also one of the keys in the nested module's dictionaries.
                errorProvider.SetError(textBoxH1, LocalizationHelper.Localize("NodeNotFound"), ErrorType.Critical);
            } /*IF*/
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit disposal path. The base class
            // is always called afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            } /*IF*/
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the label and text box in row 0 of a two-column table, and the buttons in a flow
        /// panel spanning both columns of row 1. Layout stays suspended until every property is
        /// set. Each button carries a DialogResult, and CancelButton maps Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            textBoxH1 = new TextEdit();
            labelH1 = new LabelControl();
            buttonOk = new SimpleButton();
            buttonCancel = new SimpleButton();
            errorProvider = new DXErrorProvider(components);
            tableLayoutPanel = new TableLayoutPanel();
            flowLayoutPanel = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)textBoxH1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            tableLayoutPanel.SuspendLayout();
            flowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxH1
            // 
            textBoxH1.Anchor = AnchorStyles.Left;
            textBoxH1.EnterMoveNextControl = true;
            textBoxH1.Location = new System.Drawing.Point(79, 0);
            textBoxH1.Margin = new Padding(0);
            textBoxH1.Name = "textBoxH1";
            textBoxH1.Size = new System.Drawing.Size(261, 20);
            textBoxH1.TabIndex = 0;
            textBoxH1.TextChanged += new EventHandler(textBoxH1_TextChanged);
            textBoxH1.Validating += new System.ComponentModel.CancelEventHandler(textBoxH1_Validating);
            // 
            // labelH1
            // 
            labelH1.Anchor = AnchorStyles.Left;
            labelH1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            labelH1.Location = new System.Drawing.Point(3, 1);
            labelH1.Margin = new Padding(3, 0, 8, 2);
            labelH1.Name = "labelH1";
            labelH1.Size = new System.Drawing.Size(68, 15);
            labelH1.TabIndex = 1;
            labelH1.Text = "Header:";
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            buttonOk.Appearance.Options.UseFont = true;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new System.Drawing.Point(3, 13);
            buttonOk.LookAndFeel.SkinName = "Office 2010 Blue";
            buttonOk.LookAndFeel.UseDefaultLookAndFeel = false;
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(76, 24);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "&OK";
            buttonOk.Click += new EventHandler(OkButton_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(85, 13);
            buttonCancel.LookAndFeel.SkinName = "Office 2010 Blue";
            buttonCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            buttonCancel.Margin = new Padding(3, 3, 0, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(76, 24);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(labelH1, 0, 0);
            tableLayoutPanel.Controls.Add(textBoxH1, 1, 0);
            tableLayoutPanel.Controls.Add(flowLayoutPanel, 0, 1);
            tableLayoutPanel.Location = new System.Drawing.Point(14, 19);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel.Size = new System.Drawing.Size(340, 60);
            tableLayoutPanel.TabIndex = 0;
            tableLayoutPanel.TabStop = true;
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.Anchor = AnchorStyles.Right;
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.SetColumnSpan(flowLayoutPanel, 2);
            flowLayoutPanel.Controls.Add(buttonOk);
            flowLayoutPanel.Controls.Add(buttonCancel);
            flowLayoutPanel.Location = new System.Drawing.Point(179, 20);
            flowLayoutPanel.Margin = new Padding(0);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Padding = new Padding(0, 10, 0, 0);
            flowLayoutPanel.Size = new System.Drawing.Size(161, 40);
            flowLayoutPanel.TabIndex = 2;
            flowLayoutPanel.WrapContents = false;
            // 
            // PageHeaderForm
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(370, 91);
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "PageHeaderForm";
            Padding = new Padding(15, 19, 15, 8);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)textBoxH1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            flowLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
