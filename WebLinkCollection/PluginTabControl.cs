using System;
using DevExpress.XtraEditors;
using CALVETO.Framework;

namespace WebLinkCollection
{
    public class PluginTabControl : XtraUserControl, CALVETO.Framework.IMessages
    {
        public event Action<MessageInfo> EventRaiseMessage;
        /// <summary>
        /// Forwards only when a listener exists, the message is not
        /// one-handler-and-already-handled, and it is not one-level.
        /// </summary>
        public virtual void RaiseMessage(MessageInfo info)
        {
            if (EventRaiseMessage != null)
            {
                if (!info.OneHandler || !info.Handled)
                {
                    if (!info.OneLevel)
                        EventRaiseMessage(info);
                }
            }
        }
        public virtual void PropagateMessage(MessageInfo info)
        {
        }
        Boolean visible = false;
        /// <summary>
        /// Only stores the wanted visibility. It never changes the control's own visibility;
        /// ValidateForm applies it to the hosting tab page.
        /// </summary>
        public bool Visible { get { return visible; } set { if (value != visible) { visible = value; } else if (value != base.Visible) { visible = value; } } }
        /// <summary>
        /// With false, nothing happens. Otherwise the tab page is shown or hidden only when it
        /// differs. When shown, the control is docked to fill before the page appears and refreshed
        /// after it.
        /// </summary>
        public virtual void ValidateForm(bool set_visibility)
        {
            if (!set_visibility) return;
            DevExpress.XtraTab.XtraTabPage parentControl = this.Parent as DevExpress.XtraTab.XtraTabPage;
            if (parentControl != null)
            {
                if (parentControl.PageVisible != visible)
                {
                    if (visible) this.Dock = System.Windows.Forms.DockStyle.Fill;
                    parentControl.PageVisible = visible;
                    if (visible) this.Refresh();
                }
            }
        }

        Plugin plugin;
        internal Plugin CurrentPlugin { get { return plugin; } set { plugin = value; } }
        public PluginTabControl() { }
        public PluginTabControl(Plugin plugin)
        {
            this.plugin = plugin;
            // Messages raised here reach the owning plugin; Dispose removes this handler again.
            this.EventRaiseMessage += new Action<MessageInfo>(plugin.RaiseMessage);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        DevExpress.XtraBars.Bar primaryBar;
        DevExpress.XtraBars.Bar secondaryBar;
        internal DevExpress.XtraBars.Bar PrimaryBar { get { return primaryBar; } set { primaryBar = value; } }
        internal DevExpress.XtraBars.Bar SecondaryBar { get { return secondaryBar; } set { secondaryBar = value; } }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Takes this control's text as the tab caption and syncs the page's visibility on
            // every re-parenting.
            DevExpress.XtraTab.XtraTabPage parentControl = this.Parent as DevExpress.XtraTab.XtraTabPage;
            if (parentControl != null) parentControl.Text = this.Text;
            ValidateForm(true);
        }
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed && plugin != null) this.EventRaiseMessage -= new Action<MessageInfo>(plugin.RaiseMessage);
            base.Dispose(disposing);
        }
    }
}
