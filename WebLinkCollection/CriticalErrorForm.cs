/*
 * Shows a modal error dialog for an exception and can post the error report over HTTP. The static
 * Show method builds the form under a lock, and the constructor turns the exception into a report
 * string. The send button passes that string to SendErrorInfo, which adds AdditionalErrorInfo and
 * POSTs the text. The form's height follows the height of its layout panel.
 */
namespace WebLinkCollection
{
    using CALVETO.Localization;
    using DevExpress.XtraEditors;
    using Extenders;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class CriticalErrorForm : DevExpress.XtraEditors.XtraForm, IComponentsPublisher
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel buttons_panel;
        private PictureBox error_icon;
        private SimpleButton send_error_button;
        private Label explanation_2;
        private LinkLabel email_link_label;
        private Label explanation;
        private Label explanation_1;
        /// <summary>
        /// Shared by every send. It is appended after a newline to each report, and a null value
        /// adds nothing.
        /// </summary>
        public static string AdditionalErrorInfo;
        /// <summary>
        /// Lock object that Show holds while a dialog is open, so only one error dialog is shown at
        /// a time.
        /// </summary>
        private static object pMutex;
        private string error_info;

        static CriticalErrorForm()
        {
            pMutex = new object();
        }

        public CriticalErrorForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A null exception leaves error_info null, and string.Concat treats that as empty, so the
        /// report then holds only the program, version and OS lines.
        /// </summary>
        public CriticalErrorForm(Exception e)
        {
            if (e != null)
            {
                this.error_info = e.ToString();
            }
            CriticalErrorForm c = this;
            string error_info = c.error_info;
            string[] textArray1 = new string[] { error_info, Environment.NewLine, "Program: ", Application.ProductName, Environment.NewLine + "Version: ", Application.ProductVersion, dialog_resources.hsap_os_version, Environment.OSVersion.ToString() };
            c.error_info = string.Concat(textArray1);
            this.InitializeComponent();
            LocalizationHelper.TranslateForm(this, 0x4b);
        }

        /// <summary>
        /// Creates the container on first access. Dispose releases it only if this getter has run.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttons_panel = new TableLayoutPanel();
            this.explanation_2 = new System.Windows.Forms.Label();
            this.send_error_button = new SimpleButton();
            this.error_icon = new PictureBox();
            this.explanation = new System.Windows.Forms.Label();
            this.email_link_label = new LinkLabel();
            this.explanation_1 = new System.Windows.Forms.Label();
            this.buttons_panel.SuspendLayout();
            ((ISupportInitialize) this.error_icon).BeginInit();
            base.SuspendLayout();
            this.buttons_panel.AutoSize = true;
            this.buttons_panel.ColumnCount = 2;
            this.buttons_panel.ColumnStyles.Add(new ColumnStyle());
            this.buttons_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.buttons_panel.Controls.Add(this.explanation_2, 1, 3);
            this.buttons_panel.Controls.Add(this.send_error_button, 0, 4);
            this.buttons_panel.Controls.Add(this.error_icon, 0, 0);
            this.buttons_panel.Controls.Add(this.explanation, 1, 1);
            this.buttons_panel.Controls.Add(this.email_link_label, 1, 2);
            this.buttons_panel.Controls.Add(this.explanation_1, 1, 0);
            this.buttons_panel.Dock = DockStyle.Top;
            this.buttons_panel.Location = new Point(15, 15);
            this.buttons_panel.Name = "buttons_panel";
            this.buttons_panel.RowCount = 5;
            this.buttons_panel.RowStyles.Add(new RowStyle());
            this.buttons_panel.RowStyles.Add(new RowStyle());
            this.buttons_panel.RowStyles.Add(new RowStyle());
            this.buttons_panel.RowStyles.Add(new RowStyle());
            this.buttons_panel.RowStyles.Add(new RowStyle());
            this.buttons_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.buttons_panel.Size = new Size(364, 216);
            this.buttons_panel.TabIndex = 0;
            this.buttons_panel.SizeChanged += new EventHandler(this.buttons_panel_SizeChanged);
            this.explanation_2.AutoSize = true;
            this.explanation_2.Location = new Point(0x30, 146);
            this.explanation_2.Margin = new Padding(8);
            this.explanation_2.Name = "explanation_2";
            this.explanation_2.Size = new Size(307, 30);
            this.explanation_2.TabIndex = 7;
            this.explanation_2.Text = "Thank you for helping to improve the program.";
            this.send_error_button.Anchor = AnchorStyles.Bottom;
            this.buttons_panel.SetColumnSpan(this.send_error_button, 2);
            this.send_error_button.DialogResult = DialogResult.Cancel;
            this.send_error_button.Location = new Point(144, 192);
            this.send_error_button.LookAndFeel.SkinName = "Office 2010 Blue";
            this.send_error_button.LookAndFeel.UseDefaultLookAndFeel = false;
            this.send_error_button.Margin = new Padding(0, 8, 0, 0);
            this.send_error_button.Name = "send_error_button";
            this.send_error_button.Size = new Size(0x4c, 0x18);
            this.send_error_button.TabIndex = 3;
            this.send_error_button.Text = dialog_resources.hsap_action_send;
            this.send_error_button.Click += new EventHandler(this.send_error_button_Click);
            this.error_icon.Image = dialog_resources.app_close;
            this.error_icon.Location = new Point(8, 8);
            this.error_icon.Margin = new Padding(8);
            this.error_icon.Name = "error_icon";
            this.error_icon.Size = new Size(24, 24);
            this.error_icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.error_icon.TabStop = false;
            this.explanation.AutoSize = true;
            this.explanation.Location = new Point(0x30, 54);
            this.explanation.Margin = new Padding(8);
            this.explanation.Name = "explanation";
            this.explanation.Size = new Size(301, 0x2d);
            this.explanation.TabIndex = 4;
            this.explanation.Text = dialog_resources.hsap_providing_to_developers;
            this.email_link_label.AutoSize = true;
            this.email_link_label.Location = new Point(0x30, 0x73);
            this.email_link_label.Margin = new Padding(8);
            this.email_link_label.Name = "email_link_label";
            this.email_link_label.Size = new Size(0xe3, 15);
            this.email_link_label.TabIndex = 5;
            this.email_link_label.TabStop = true;
            this.email_link_label.Text = dialog_resources.hsap_bug_adress;
            this.email_link_label.LinkClicked += new LinkLabelLinkClickedEventHandler(this.email_link_label_LinkClicked);
            this.explanation_1.AutoSize = true;
            this.explanation_1.Location = new Point(0x30, 8);
            this.explanation_1.Margin = new Padding(8);
            this.explanation_1.Name = "explanation_1";
            this.explanation_1.Size = new Size(290, 30);
            this.explanation_1.TabIndex = 6;
            this.explanation_1.Text = dialog_resources.hsap_answer_verify;
            base.Appearance.BackColor = Color.FromArgb(0xeb, 0xec, 0xef);
            base.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            base.Appearance.Options.UseBackColor = true;
            base.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.send_error_button;
            this.ClientSize = new Size(0x18a, 0xf6);
            base.Controls.Add(this.buttons_panel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 0x112);
            base.Name = "CriticalErrorForm";
            base.Padding = new Padding(0xf);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = dialog_resources.hsap_title_error;
            this.buttons_panel.ResumeLayout(false);
            this.buttons_panel.PerformLayout();
            ((ISupportInitialize) this.error_icon).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The mask keeps only the key code, so Ctrl+Shift+Enter also matches. Both Escape and
            // Ctrl+Enter close the form without sending.
            if ((keyData == Keys.Escape) || (((keyData & Keys.KeyCode) == Keys.Return) && ((keyData & Keys.Control) == Keys.Control)))
            {
                base.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        public static void SendErrorInfo(string send_data)
        {
            try
            {
                // The text is encoded as UTF-16 bytes. The two-byte prefix written later is not
                // part of this array.
                byte[] bytes = Encoding.Unicode.GetBytes(send_data + Environment.NewLine + AdditionalErrorInfo);
                string s = dialog_resources.hsap_url_for_error_send_1;
                HttpWebRequest webReq = null;
                int num = 0;
                // Tries up to 30 times to create the request, sleeping 99 ms after each try,
                // including a successful one. Any try that throws is ignored and the next one
                // starts.
                while ((webReq == null) && (num < 30))
                {
                    try
                    {
                        webReq = (HttpWebRequest) WebRequest.Create(s);
                    }
                    catch
                    {
                    }
                    Thread.Sleep(99);
                    num++;
                }
                if (webReq != null)
                {
                    webReq.AllowAutoRedirect = true;
                    webReq.UserAgent = dialog_resources.app_name;
                    webReq.KeepAlive = false;
                    webReq.AutomaticDecompression = DecompressionMethods.GZip;
                    webReq.Method = "POST";
                    webReq.ContentType = "text/plain";
                    webReq.Proxy = null;
                    // The timeout is 0x1770, which is 6000 ms.
                    webReq.Timeout = 0x1770;
                    webReq.KeepAlive = false;
                    // The 2 covers the prefix bytes written before the body. For example, a
                    // 100-byte body gives 102.
                    webReq.ContentLength = bytes.Length + 2;
                    Stream requestStream = webReq.GetRequestStream();
                    try
                    {
                        byte[] buffer2 = new byte[] { 0xff, 0xfe };
                        requestStream.Write(buffer2, 0, 2);
                        requestStream.Write(bytes, 0, bytes.Length);
                        // Reading the response completes the POST. The response itself is not
                        // used, and any failure ends in the outer catch.
                        HttpWebResponse response = (HttpWebResponse) webReq.GetResponse();
                    }
                    finally
                    {
                        if (requestStream != null)
                        {
                            ((IDisposable) requestStream).Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public static void Show(Exception e)
        {
            try
            {
                object pMutex = CriticalErrorForm.pMutex;
                bool lockTaken = false;
                try
                {
                    // Callers on other threads block here until the open dialog is closed. Any
                    // exception from building or showing the form is discarded.
                    Monitor.Enter(pMutex, ref lockTaken);
                    new CriticalErrorForm(e).ShowDialog();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(pMutex);
                    }
                }
            }
            catch
            {
            }
        }

        private void send_error_button_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so the form can hang for up to the request timeout before it
            // closes.
            SendErrorInfo(this.error_info);
            base.Close();
        }

        private void email_link_label_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelper.TryBeginShellExecute(dialog_resources.hsap_url_mail_with_error_info_1, null, -1);
        }

        private void buttons_panel_SizeChanged(object sender, EventArgs e)
        {
            int num = this.buttons_panel.Height;
            Padding padding = base.Padding;
            // The client height becomes the panel height plus the form padding. The outer height
            // adds the frame on top of that. For example, a 216-pixel panel with 15 pixels of
            // padding on each side gives a client height of 216 + 30 = 246.
            base.Height = (num + padding.Vertical) + (base.Height - base.ClientSize.Height);
        }
    }
}
