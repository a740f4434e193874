/*
 * A tile control that shows one link's thumbnail and caption and forwards its messages to the
 * speed-dial form it belongs to. Assigning LinkInfo fills the picture and caption and makes the
 * LinkInfo point back at this view. Later property-change messages refresh the picture or caption.
 * Left clicks on the picture or caption raise LinkClick, and right clicks ask the speed-dial form
 * for its link menu. The background color is kept equal to the parent's and copied to the inner
 * controls.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using CALVETO.Framework;
using DevExpress.XtraBars;

namespace WebLinkCollection
{
    public partial class LinkInfoView : XtraUserControl, IMessages
    {
        public event Action<MessageInfo> EventRaiseMessage;

        /// <summary>
        /// The view handles the message itself first, and only then forwards it to subscribers. For
        /// this id, Data is cast directly, so the message must carry a PropertyChangedEventArgs.
        /// Forwarding is skipped for one-level messages and for one-handler messages that are
        /// already handled.
        /// </summary>
        public void RaiseMessage(MessageInfo info)
        {
            this.ReceiveMessage<LinkInfoView>(this, info, 0);
            if (info.Id == 57663028)
                OnPropertyChanged((System.ComponentModel.PropertyChangedEventArgs)info.Data);
            if (EventRaiseMessage != null)
            {
                if (info.OneHandler && info.Handled)
                    return;
                if (!info.OneLevel)
                    EventRaiseMessage(info);
            }
        }

        private PluginSpeedDialForm _PluginSpeedDialForm;
        /// <summary>
        /// Moves the message subscription from the old form to the new one, so only one form
        /// receives forwarded messages. A new form gets its thumbnail layout queued rather than run
        /// at once. Setting null only unsubscribes.
        /// </summary>
        public PluginSpeedDialForm SpeedDial
        {
            get
            {
                return _PluginSpeedDialForm;
            }
            set
            {
                if (value == _PluginSpeedDialForm)
                    return;
                PluginSpeedDialForm oldValue = _PluginSpeedDialForm;
                _PluginSpeedDialForm = value;
                if (oldValue != null)
                    this.EventRaiseMessage -= oldValue.RaiseMessage;
                if (_PluginSpeedDialForm != null)
                {
                    this.EventRaiseMessage += _PluginSpeedDialForm.RaiseMessage;
                    CALVETO.Defer.BeginInvoke(new Action(_PluginSpeedDialForm.LayoutThumbnails));
                }
            }
        }

        private LinkInfo _LinkInfo;
        /// <summary>
        /// Keeps the LinkInfo.View back-reference pointing only at the current view. Setting null
        /// detaches the old info but leaves its thumbnail and caption on screen.
        /// </summary>
        public LinkInfo LinkInfo
        {
            get
            {
                return _LinkInfo;
            }
            set
            {
                if (value == _LinkInfo)
                    return;
                var oldInfo = _LinkInfo;
                _LinkInfo = value;
                if (oldInfo != null)
                    oldInfo.View = null;
                if (_LinkInfo != null)
                {
                    _LinkInfo.View = this;
                    this.Thumbnail = _LinkInfo.GetThumbnail();
                    this.Text = _LinkInfo.Link;
                }
            }
        }

        public Image Thumbnail
        {
            get
            {
                return this.transparentPictureBox1.BackgroundImage;
            }
            set
            {
                this.transparentPictureBox1.BackgroundImage = value;
            }
        }

        /// <summary>
        /// The caption label holds the value that is read back, and base.Text is kept equal to it.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.babelLabel1.Text;
            }
            set
            {
                base.Text = value;
                this.babelLabel1.Text = value;
            }
        }

        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // "Image_Capture" reloads the thumbnail from LinkInfo, and a Link change updates the
            // caption; other property names are ignored.
            if (args.PropertyName == "Image_Capture")
            {
                this.Thumbnail = LinkInfo.GetThumbnail();
            }
            else if (args.PropertyName == nameof(LinkInfo.Link))
            {
                this.Text = LinkInfo.Link;
            }
        }

        public event Action<LinkInfoView> LinkClick;

        protected virtual void OnLinkClick()
        {
            if (LinkClick != null)
                LinkClick(this);
        }

        public LinkInfoView()
        {
            InitializeComponent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.Parent != null && this.BackColor != this.Parent.BackColor)
            {
                this.BackColor = base.Parent.BackColor;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // Setting BackColor here re-enters this method once; on that pass the colors already
            // match, so the recursion stops.
            if (this.Parent != null && this.BackColor != this.Parent.BackColor)
            {
                this.BackColor = this.Parent.BackColor;
            }
            this.babelLabel1.BackColor = this.BackColor;
            this.transparentPictureBox1.BackColor = this.BackColor;
            this.colorImageLayout1.BackColor = this.BackColor;
            base.OnBackColorChanged(e);
        }

        private void label1_Click(object sender, EventArgs e)
        {
            OnLinkClick();
        }

        private void transparentPictureBox1_MouseClick(object sender, EventArgs args)
        {
            // The picture box's Click event is cast to MouseEventArgs here.
            var e = (MouseEventArgs)args;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                OnLinkClick();
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The click location is converted to screen coordinates before the menu request,
                // which requires SpeedDial to be set.
                var pos = this.transparentPictureBox1.PointToScreen(e.Location);
                this.SpeedDial.ShowLinkMenu(this, new MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
            }
        }

        private void transparentPictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // The bordered panel is highlighted while the pointer is over the picture, and the
            // picture's MouseLeave clears it.
            this.colorImageLayout1.IsActive = true;
        }

        private void colorImageLayout1_MouseLeave(object sender, EventArgs e)
        {
            this.colorImageLayout1.IsActive = false;
        }

        internal void OnClearCaptureItemClick(object sender, ItemClickEventArgs e)
        {
            // Drops the pending capture and marks the link as not captured.
            this.LinkInfo.CaptureTask = null;
            this.LinkInfo.Captured = false;
        }

        internal void OnEmptyItemClick(object sender, ItemClickEventArgs e)
        {
        }
    }
}
