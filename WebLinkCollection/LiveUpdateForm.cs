using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETO.Localization;
using Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// Notice shown while a newer version of the program is downloaded (localization context 77).
    /// </summary>
    internal class LiveUpdateForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly LiveUpdateInfo info;
        private readonly LinkSettings settings;
        private readonly Label messageLabel;
        private readonly Button closeButton;

        public LiveUpdateForm(LiveUpdateInfo info, LinkSettings settings, Form owner)
        {
            this.info = info;
            this.settings = settings;
            Owner = owner;
            Text = "Live Update";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 96);

            messageLabel = new Label();
            messageLabel.Name = "messageLabel";
            messageLabel.AutoSize = false;
            messageLabel.SetBounds(12, 12, 296, 40);
            messageLabel.Text = string.Format("Version {0} is being downloaded.", info.LatestVersion);
            Controls.Add(messageLabel);

            closeButton = new Button();
            closeButton.Name = "closeButton";
            closeButton.Text = "OK";
            closeButton.SetBounds(233, 60, 75, 25);
            closeButton.Click += (s, e) => Close();
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            CancelButton = closeButton;

            LocalizationHelper.TranslateForm(this, 77);
        }
    }
}
