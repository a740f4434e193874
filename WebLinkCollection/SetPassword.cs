/*
 * Runs a modal dialog that sets, changes or removes the password and hint stored on an IndexItem.
 * Each edit in either password box posts colorSchema, which scores the typed text by its
 * GZip-compressed length, updates the strength bar through SetTicks, updates the match state
 * through passwordsMatch, and enables or disables OK. The eye button flips passwordMasked, which
 * shows or hides the confirmation row and then reruns colorSchema. OK writes the password and hint
 * through item.Load, and Remove passes nulls to it instead. A 300 ms timer refreshes the
 * input-language and Caps Lock indicators on its own schedule.
 */
using CALVETO;
using CALVETO.Localization;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Extenders;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WebLinkCollection
{
    public class SetPassword : XtraForm, IComponentsPublisher
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private TableLayoutPanel tableLayoutPanel_buttons;
        private SimpleButton buttonConfirm;
        private SimpleButton buttonCancel;
        private TextEdit et_password1;
        private LabelControl label_password1;
        private Label label_separator;
        private PanelControl panel_base;
        private PictureBox pictureBox_key;
        private TextEdit et_password2;
        private LabelControl label_password2;
        private ProgressBarControl progress;
        private LabelControl label_hint;
        private TextEdit et_hint;
        private LabelControl labelProgressStats;
        private DXErrorProvider dxErrorProvider1;
        private SimpleButton button_eye;
        private SimpleButton buttonAction;
        private LabelControl label_language;
        private FlowLayoutPanel flowLayoutPanel_indicators;
        private LabelControl labelPasswordWarning;
        private Timer timerWork;
        /// <summary>
        /// Supplied by the constructor, which uses it only to register this form as modal.
        /// </summary>
        private Controller controller;
        /// <summary>
        /// The entry being edited; colorSchema and the button handlers read hasIcon and Name from
        /// it and write the result back through Load.
        /// </summary>
        private IndexItem item;
        /// <summary>
        /// Starts at 0, so the constructor's first SetTicks(0) returns early and the label keeps
        /// its designer text "0" until the score moves.
        /// </summary>
        private long ticks;
        /// <summary>
        /// Starts false, while two empty boxes compare equal, so the first colorSchema call always
        /// runs the passwordsMatch setter and clears the designer's error state.
        /// </summary>
        private bool passwords_match;
        private bool maskPassword = true;

        /// <summary>
        /// Creates the container on first access, so callers can add components even before
        /// InitializeComponent has run.
        /// </summary>
        public ComponentCollection Components {
            get {
                if (components == null) {
                    components = new Container();
                }
                return components.Components;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A 4-column table holds the fields above a docked button strip. The
        /// timer is enabled here, so indicator polling starts as soon as the form is built.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetPassword));
            tableLayoutPanel = new TableLayoutPanel();
            label_hint = new LabelControl();
            label_password1 = new LabelControl();
            pictureBox_key = new PictureBox();
            label_password2 = new LabelControl();
            button_eye = new SimpleButton();
            labelProgressStats = new LabelControl();
            progress = new ProgressBarControl();
            et_hint = new TextEdit();
            et_password1 = new TextEdit();
            et_password2 = new TextEdit();
            flowLayoutPanel_indicators = new FlowLayoutPanel();
            label_language = new LabelControl();
            labelPasswordWarning = new LabelControl();
            tableLayoutPanel_buttons = new TableLayoutPanel();
            buttonAction = new SimpleButton();
            buttonCancel = new SimpleButton();
            buttonConfirm = new SimpleButton();
            label_separator = new Label();
            panel_base = new PanelControl();
            dxErrorProvider1 = new DXErrorProvider(components);
            timerWork = new Timer(components);
            tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)pictureBox_key).BeginInit();
            ((ISupportInitialize)progress.Properties).BeginInit();
            ((ISupportInitialize)et_hint.Properties).BeginInit();
            ((ISupportInitialize)et_password1.Properties).BeginInit();
            ((ISupportInitialize)et_password2.Properties).BeginInit();
            flowLayoutPanel_indicators.SuspendLayout();
            tableLayoutPanel_buttons.SuspendLayout();
            ((ISupportInitialize)panel_base).BeginInit();
            panel_base.SuspendLayout();
            ((ISupportInitialize)dxErrorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(label_hint, 0, 4);
            tableLayoutPanel.Controls.Add(label_password1, 0, 1);
            tableLayoutPanel.Controls.Add(pictureBox_key, 0, 0);
            tableLayoutPanel.Controls.Add(label_password2, 0, 2);
            tableLayoutPanel.Controls.Add(button_eye, 3, 1);
            tableLayoutPanel.Controls.Add(labelProgressStats, 2, 3);
            tableLayoutPanel.Controls.Add(progress, 1, 3);
            tableLayoutPanel.Controls.Add(et_hint, 1, 4);
            tableLayoutPanel.Controls.Add(et_password1, 1, 1);
            tableLayoutPanel.Controls.Add(et_password2, 1, 2);
            tableLayoutPanel.Controls.Add(flowLayoutPanel_indicators, 1, 0);
            tableLayoutPanel.Dock = DockStyle.Top;
            tableLayoutPanel.Location = new Point(20, 12);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 5;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(404, 138);
            tableLayoutPanel.TabIndex = 0;
            // 
            // label_hint
            // 
            label_hint.Anchor = AnchorStyles.Left;
            label_hint.Location = new Point(3, 118);
            label_hint.Margin = new Padding(3, 3, 10, 3);
            label_hint.Name = "label_hint";
            label_hint.Size = new Size(71, 13);
            label_hint.TabIndex = 7;
            label_hint.Text = "Hint:";
            // 
            // label_password1
            // 
            label_password1.Anchor = AnchorStyles.Left;
            label_password1.Location = new Point(3, 45);
            label_password1.Margin = new Padding(3, 3, 10, 3);
            label_password1.Name = "label_password1";
            label_password1.Size = new Size(74, 13);
            label_password1.TabIndex = 0;
            label_password1.Text = "Password:";
            // 
            // pictureBox_key
            // 
            pictureBox_key.Image = (Image)resources.GetObject("pictureBox_key.Image");
            pictureBox_key.Location = new Point(3, 3);
            pictureBox_key.Name = "pictureBox_key";
            pictureBox_key.Size = new Size(32, 32);
            pictureBox_key.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox_key.TabStop = false;
            // 
            // label_password2
            // 
            label_password2.Anchor = AnchorStyles.Left;
            label_password2.Location = new Point(3, 71);
            label_password2.Margin = new Padding(3, 3, 10, 3);
            label_password2.Name = "label_password2";
            label_password2.Size = new Size(113, 13);
            label_password2.TabIndex = 3;
            label_password2.Text = "Confirm password:";
            // 
            // button_eye
            // 
            button_eye.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            button_eye.Image = (Image)resources.GetObject("button_eye.Image");
            button_eye.ImageLocation = ImageLocation.MiddleCenter;
            button_eye.Location = new Point(370, 41);
            button_eye.LookAndFeel.SkinName = "Office 2010 Blue";
            button_eye.LookAndFeel.UseDefaultLookAndFeel = false;
            button_eye.Margin = new Padding(3, 3, 0, 2);
            button_eye.Name = "button_eye";
            button_eye.Size = new Size(34, 22);
            button_eye.TabIndex = 2;
            button_eye.TabStop = false;
            button_eye.ToolTip = "Show or hide the password";
            button_eye.Click += new EventHandler(button_eye_Click);
            // 
            // labelProgressStats
            // 
            labelProgressStats.Anchor = AnchorStyles.None;
            tableLayoutPanel.SetColumnSpan(labelProgressStats, 2);
            labelProgressStats.Location = new Point(359, 95);
            labelProgressStats.Margin = new Padding(3, 3, 0, 3);
            labelProgressStats.Name = "labelProgressStats";
            labelProgressStats.Size = new Size(27, 13);
            labelProgressStats.TabIndex = 6;
            labelProgressStats.Text = "0";
            // 
            // progress
            // 
            progress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            progress.EditValue = "0";
            progress.Location = new Point(129, 94);
            progress.Name = "progress";
            progress.Properties.Appearance.BorderColor = Color.FromArgb(224, 224, 224);
            progress.Properties.BorderStyle = BorderStyles.Simple;
            progress.Properties.EndColor = Color.FromArgb(77, 192, 77);
            progress.Properties.LookAndFeel.SkinName = "Office 2010 Blue";
            progress.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            progress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            progress.Properties.StartColor = Color.FromArgb(77, 192, 77);
            progress.Size = new Size(207, 15);
            progress.TabIndex = 5;
            // 
            // et_hint
            // 
            et_hint.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.SetColumnSpan(et_hint, 3);
            et_hint.EnterMoveNextControl = true;
            et_hint.Location = new Point(129, 115);
            et_hint.Margin = new Padding(3, 3, 0, 3);
            et_hint.Name = "et_hint";
            et_hint.Size = new Size(275, 20);
            et_hint.TabIndex = 8;
            // 
            // et_password1
            // 
            et_password1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.SetColumnSpan(et_password1, 2);
            et_password1.EnterMoveNextControl = true;
            et_password1.Location = new Point(129, 41);
            et_password1.Margin = new Padding(3, 3, 0, 3);
            et_password1.Name = "et_password1";
            et_password1.Properties.PasswordChar = '*';
            et_password1.Size = new Size(238, 20);
            et_password1.TabIndex = 1;
            et_password1.TextChanged += new EventHandler(et_password1_TextChanged);
            // 
            // et_password2
            // 
            et_password2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.SetColumnSpan(et_password2, 3);
            et_password2.EnterMoveNextControl = true;
            dxErrorProvider1.SetError(et_password2, "The passwords do not match");
            dxErrorProvider1.SetErrorType(et_password2, ErrorType.Default);
            dxErrorProvider1.SetIconAlignment(et_password2, ErrorIconAlignment.MiddleRight);
            et_password2.Location = new Point(129, 68);
            et_password2.Margin = new Padding(3, 3, 0, 3);
            et_password2.Name = "et_password2";
            et_password2.Properties.Appearance.BackColor = Color.FromArgb(222, 255, 222);
            et_password2.Properties.Appearance.Options.UseBackColor = true;
            et_password2.Properties.PasswordChar = '*';
            et_password2.Size = new Size(275, 20);
            et_password2.TabIndex = 4;
            et_password2.TextChanged += new EventHandler(et_password2_TextChanged);
            // 
            // flowLayoutPanel_indicators
            // 
            flowLayoutPanel_indicators.AutoSize = true;
            flowLayoutPanel_indicators.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel_indicators.Controls.Add(label_language);
            flowLayoutPanel_indicators.Controls.Add(labelPasswordWarning);
            flowLayoutPanel_indicators.Location = new Point(126, 0);
            flowLayoutPanel_indicators.Margin = new Padding(0);
            flowLayoutPanel_indicators.Name = "flowLayoutPanel_indicators";
            flowLayoutPanel_indicators.Size = new Size(85, 19);
            flowLayoutPanel_indicators.TabIndex = 10;
            flowLayoutPanel_indicators.WrapContents = false;
            // 
            // label_language
            // 
            label_language.Anchor = AnchorStyles.Left;
            label_language.Appearance.BorderColor = Color.Gray;
            label_language.Appearance.ForeColor = Color.Gray;
            label_language.BorderStyle = BorderStyles.Simple;
            label_language.Location = new Point(3, 3);
            label_language.Name = "label_language";
            label_language.Size = new Size(21, 15);
            label_language.TabIndex = 9;
            label_language.Text = "EN";
            // 
            // labelPasswordWarning
            // 
            labelPasswordWarning.Anchor = AnchorStyles.Left;
            labelPasswordWarning.Appearance.BorderColor = Color.Gray;
            labelPasswordWarning.Appearance.ForeColor = Color.Gray;
            labelPasswordWarning.BorderStyle = BorderStyles.Simple;
            labelPasswordWarning.Location = new Point(28, 3);
            labelPasswordWarning.Name = "labelPasswordWarning";
            labelPasswordWarning.Size = new Size(56, 15);
            labelPasswordWarning.TabIndex = 10;
            labelPasswordWarning.Text = "Caps Lock";
            labelPasswordWarning.Visible = false;
            // 
            // tableLayoutPanel_buttons
            // 
            tableLayoutPanel_buttons.AutoSize = true;
            tableLayoutPanel_buttons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_buttons.BackColor = Color.FromArgb(235, 236, 239);
            tableLayoutPanel_buttons.ColumnCount = 3;
            tableLayoutPanel_buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel_buttons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel_buttons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel_buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel_buttons.Controls.Add(buttonAction, 0, 0);
            tableLayoutPanel_buttons.Controls.Add(buttonCancel, 2, 0);
            tableLayoutPanel_buttons.Controls.Add(buttonConfirm, 1, 0);
            tableLayoutPanel_buttons.Dock = DockStyle.Bottom;
            tableLayoutPanel_buttons.Location = new Point(0, 184);
            tableLayoutPanel_buttons.Name = "tableLayoutPanel_buttons";
            tableLayoutPanel_buttons.RowCount = 1;
            tableLayoutPanel_buttons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_buttons.Size = new Size(444, 48);
            tableLayoutPanel_buttons.TabIndex = 1;
            // 
            // buttonAction
            // 
            buttonAction.Anchor = AnchorStyles.Left;
            buttonAction.DialogResult = DialogResult.OK;
            buttonAction.Image = (Image)resources.GetObject("buttonAction.Image");
            buttonAction.Location = new Point(20, 12);
            buttonAction.LookAndFeel.SkinName = "Office 2010 Blue";
            buttonAction.LookAndFeel.UseDefaultLookAndFeel = false;
            buttonAction.Margin = new Padding(20, 3, 3, 3);
            buttonAction.Name = "buttonAction";
            buttonAction.Size = new Size(87, 24);
            buttonAction.TabIndex = 2;
            buttonAction.Text = "Remove";
            buttonAction.ToolTip = "Remove the password";
            buttonAction.Click += new EventHandler(buttonAction_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 9f);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(348, 12);
            buttonCancel.LookAndFeel.SkinName = "Office 2010 Blue";
            buttonCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            buttonCancel.Margin = new Padding(8, 12, 20, 12);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(76, 24);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonConfirm
            // 
            buttonConfirm.Anchor = AnchorStyles.Right;
            buttonConfirm.DialogResult = DialogResult.OK;
            buttonConfirm.Image = (Image)resources.GetObject("buttonConfirm.Image");
            buttonConfirm.Location = new Point(240, 12);
            buttonConfirm.LookAndFeel.SkinName = "Office 2010 Blue";
            buttonConfirm.LookAndFeel.UseDefaultLookAndFeel = false;
            buttonConfirm.Margin = new Padding(8, 3, 3, 3);
            buttonConfirm.Name = "buttonConfirm";
            buttonConfirm.Size = new Size(97, 24);
            buttonConfirm.TabIndex = 0;
            buttonConfirm.Text = "OK";
            buttonConfirm.ToolTip = "Save the password";
            buttonConfirm.Click += new EventHandler(buttonConfirm_Click);
            // 
            // label_separator
            // 
            label_separator.BackColor = Color.FromArgb(225, 225, 230);
            label_separator.Dock = DockStyle.Bottom;
            label_separator.Location = new Point(0, 183);
            label_separator.Name = "label_separator";
            label_separator.Size = new Size(444, 1);
            label_separator.TabIndex = 1;
            // 
            // panel_base
            // 
            panel_base.Appearance.BackColor = SystemColors.Window;
            panel_base.Appearance.Options.UseBackColor = true;
            panel_base.AutoSize = true;
            panel_base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel_base.BorderStyle = BorderStyles.NoBorder;
            panel_base.Controls.Add(tableLayoutPanel);
            panel_base.Dock = DockStyle.Top;
            panel_base.Location = new Point(0, 0);
            panel_base.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            panel_base.LookAndFeel.UseDefaultLookAndFeel = false;
            panel_base.Name = "panel_base";
            panel_base.Padding = new Padding(20, 12, 20, 26);
            panel_base.Size = new Size(444, 176);
            panel_base.TabIndex = 0;
            // 
            // dxErrorProvider1
            // 
            dxErrorProvider1.ContainerControl = this;
            // 
            // timerWork
            // 
            timerWork.Enabled = true;
            timerWork.Interval = 300;
            timerWork.Tick += new EventHandler(timerWork_Tick);
            // 
            // SetPassword
            // 
            AcceptButton = buttonConfirm;
            Appearance.BackColor = SystemColors.Window;
            Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = buttonCancel;
            ClientSize = new Size(444, 232);
            Controls.Add(label_separator);
            Controls.Add(tableLayoutPanel_buttons);
            Controls.Add(panel_base);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetPassword";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Set password";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)pictureBox_key).EndInit();
            ((ISupportInitialize)progress.Properties).EndInit();
            ((ISupportInitialize)et_hint.Properties).EndInit();
            ((ISupportInitialize)et_password1.Properties).EndInit();
            ((ISupportInitialize)et_password2.Properties).EndInit();
            flowLayoutPanel_indicators.ResumeLayout(false);
            flowLayoutPanel_indicators.PerformLayout();
            tableLayoutPanel_buttons.ResumeLayout(false);
            ((ISupportInitialize)panel_base).EndInit();
            panel_base.ResumeLayout(false);
            panel_base.PerformLayout();
            ((ISupportInitialize)dxErrorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Starts true, which matches the designer's '*' PasswordChar on both boxes.
        /// </summary>
        private bool passwordMasked {
            get {
                return maskPassword;
            }
            set {
                // Masking also hides the confirmation row; with plain text visible a second entry
                // is not required.
                if (maskPassword == value) return;
                maskPassword = value;
                if (maskPassword) {
                    et_password2.Visible = true;
                    label_password2.Visible = true;
                    et_password1.Properties.PasswordChar = '*';
                }
                else {
                    label_password2.Visible = false;
                    et_password2.Visible = false;
                    // '\0' turns masking off, so the password shows as plain text.
                    et_password1.Properties.PasswordChar = '\0';
                }
                colorSchema();
            }
        }

        /// <summary>
        /// Maps the score into three bands. At 33 or below it shows the weak text; from 34 to 66 it
        /// shows the plain count; above 66 it shows the limited count. For example, 50 lands in the
        /// middle band and shows "50" in the localized text.
        /// </summary>
        private void SetTicks(long value) {
            // Returning on an unchanged value skips relabelling the bar on every keystroke that
            // does not move the score.
            if (ticks == value) return;
            ticks = value;
            progress.Text = ticks.ToString();
            // At 33 or below the start colour is cleared, so the bar loses its uniform green fill
            // in the weak range.
            progress.Properties.StartColor = ticks > 33 ? Color.FromArgb(77, 192, 77) : Color.Empty;
            if (ticks <= 33) {
                labelProgressStats.Text = LocalizationHelper.Localize("SetPass.LabelDotsWeak", 117, 0);
            }
            else if (ticks <= 66) {
                labelProgressStats.Text = TextHelper.Fmt(LocalizationHelper.Localize("SetPass.LabelDotsCount", 117, 0), new object[] { ticks.ToString() });
            }
            else {
                labelProgressStats.Text = TextHelper.Fmt(LocalizationHelper.Localize("SetPass.LabelDotsLimitedCount", 117, 0), new object[] { ticks.ToString() });
            }
        }

        /// <summary>
        /// Drives only the visual error state. Enabling OK is decided separately in colorSchema.
        /// </summary>
        private bool passwordsMatch {
            get {
                return passwords_match;
            }
            set {
                // The guard keeps the error provider and back colour from being reset when the
                // match state has not changed.
                if (passwords_match == value) return;
                passwords_match = value;
                // The pink background marks a mismatch.
                et_password2.BackColor = passwords_match ? SystemColors.Window : Color.FromArgb(255, 206, 206);
                if (passwords_match) {
                    dxErrorProvider1.SetErrorType(et_password2, ErrorType.None);
                }
                else {
                    dxErrorProvider1.SetErrorType(et_password2, ErrorType.Critical);
                }
            }
        }

        /// <summary>
        /// Recomputes everything that depends on the two password boxes. Because of that, it is the
        /// single place to call after any change to them.
        /// </summary>
        private void colorSchema() {
            using (MemoryStream ms = new MemoryStream()) {
                using (GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress)) {
                    byte[] bytes = UTF8Encoding.UTF8.GetBytes(et_password1.Text);
                    compressedzipStream.Write(bytes, 0, bytes.Length);
                    compressedzipStream.Flush();
                    // The GZip output length stands in for password entropy: text that compresses
                    // poorly yields more bytes. The first 112 bytes are treated as fixed overhead
                    // and never score, so short or repetitive input gives 0.
                    long strength = Math.Max(0L, ms.Length - 112L);
                    // The first 20 points above the baseline count double, so weak passwords climb
                    // the bar faster; for example a raw value of 15 becomes 30, while 50 becomes
                    // 70.
                    strength += strength > 20L ? 20L : strength;
                    SetTicks(strength);
                }
            }
            // Compared even while the confirm box is hidden, so revealing the password lets OK
            // stay enabled through the second operand below rather than through a match.
            passwordsMatch = et_password2.Text == et_password1.Text;
            // Reads the property, so the stored field value is used here rather than a fresh
            // comparison.
            buttonConfirm.Enabled = passwordsMatch || !passwordMasked;
            // Remove is offered only when the entry already holds a password, the same flag that
            // triggers the empty-password prompt on confirm.
            buttonAction.Visible = item.hasIcon;
        }

        /// <summary>
        /// The calls run in this order because colorSchema reads controls that exist only after
        /// InitializeComponent.
        /// </summary>
        internal SetPassword(Controller controller, IndexItem item) {
            this.controller = controller;
            this.item = item;
            SuspendLayout();
            InitializeComponent();
            // Runs before the width adjustment, so the best-size calculation measures the captions
            // that this call leaves in place.
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 117, 376, 339);
            controller.Forms.RegisterModalForm(this);
            // Widths only grow, to fit translated captions plus 8 pixels of padding.
            buttonAction.Width = System.Math.Max(buttonAction.Width, buttonAction.CalcBestSize().Width + 8);
            buttonConfirm.Width = System.Math.Max(buttonConfirm.Width, buttonConfirm.CalcBestSize().Width + 8);
            // Run once before showing so the bar, OK state and Remove visibility reflect the
            // initial empty fields.
            colorSchema();
            ResumeLayout();
        }

        /// <summary>
        /// Adds no handling of its own; Enter and Escape still reach AcceptButton and CancelButton
        /// through the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) {
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// This runs before the button's DialogResult closes the form, so it can veto the close.
        /// </summary>
        private void buttonConfirm_Click(object sender, EventArgs ea) {
            // An empty password on an entry that already has one is effectively a removal, so the
            // user must confirm it first.
            if (string.IsNullOrEmpty(et_password1.Text) && item.hasIcon) {
                if (XtraMessageBox.Show(this, LocalizationHelper.Localize("SetPass.ConfirmWithoutPassword", 117, 0), item.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                    // Setting None cancels the OK result the button assigns, keeping the dialog
                    // open.
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            // Checked after the prompt because only an accepted OK should write the password and
            // hint into the item.
            if (DialogResult == DialogResult.OK) {
                item.Load(et_password1.Text, et_hint.Text);
            }
        }

        /// <summary>
        /// Has no body; the button's Cancel DialogResult, also set as the form's CancelButton, is
        /// what closes the dialog.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) {
        }

        private void et_password1_TextChanged(object sender, EventArgs ea) {
            // Recalculation is posted instead of run inline, so the strength and match checks run
            // after the edit has settled rather than inside the change event.
            Defer.Post(new Action(colorSchema), 2306443529L);
        }

        /// <summary>
        /// Same deferred recalculation as the first box, so edits in either box refresh the match
        /// state.
        /// </summary>
        private void et_password2_TextChanged(object sender, EventArgs ea) {
            Defer.Post(new Action(colorSchema), 2306443529L);
        }

        /// <summary>
        /// Visible only when item.hasIcon is set, so it runs only for entries that already have a
        /// password.
        /// </summary>
        private void buttonAction_Click(object sender, EventArgs e) {
            // Passing nulls clears both password and hint; the button's OK result closes the
            // dialog as well.
            item.Load(null, null);
            Close();
        }

        /// <summary>
        /// Each click flips masking. The setter does the rest: it toggles the confirmation row and
        /// recalculates.
        /// </summary>
        private void button_eye_Click(object sender, EventArgs e) {
            passwordMasked = !passwordMasked;
        }

        /// <summary>
        /// Polls instead of reacting to events, so the indicators may lag a key press by up to one
        /// 300 ms interval.
        /// </summary>
        private void timerWork_Tick(object sender, EventArgs ea) {
            // Padded with spaces so the two-letter code does not touch the indicator's border.
            string language = " " + InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName.ToUpper() + " ";
            // Assigning only on change avoids relaying out the indicator panel on every 300 ms
            // tick.
            if (label_language.Text != language) {
                label_language.Text = language;
            }
            // Shown only while Caps Lock is on and hidden again on the next tick after it is
            // turned off.
            labelPasswordWarning.Visible = Control.IsKeyLocked(Keys.Capital);
        }

        /// <summary>
        /// Returns SafeHandle.IsInvalid. A null handle throws NullReferenceException.
        /// </summary>
        internal static bool IsInvalidHandle(SafeHandle handle, int b, int c) {
            return handle.IsInvalid;
        }

        /// <summary>
        /// With no format provider, float.Parse uses the current culture's separators; it throws on
        /// null or malformed text.
        /// </summary>
        internal static float ParseFloat(string value, NumberStyles styles, int c, int d) {
            return float.Parse(value, styles);
        }
    }
}
