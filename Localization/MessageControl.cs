using System;
using System.Windows.Forms;
using CALVETO.Framework;
using WebLinkCollection;

namespace Localization
{
    /// <summary>
    /// A box stacked in a page (PageView, TabPageView): it passes its messages up to the parent
    /// that takes them (IMessages) and tells it when its height changes, so the page lays the
    /// boxes out again.
    /// </summary>
    public partial class MessageControl : DevExpress.XtraEditors.XtraUserControl, IMessages
    {
        /// <summary>
        /// Raised (Object = the box) when SetHeight changed the box's height.
        /// </summary>
        public const int EventID_ChangedHeight = BaseBoxView.EventID_ChangedCoreHeight;

        /// <summary>
        /// Whether SetHeight tells the page about a changed height.
        /// </summary>
        public bool NotifyHeight;

        private Action<MessageInfo> eventRaiseMessage;
        private Control eventSender;

        public event Action<MessageInfo> EventRaiseMessage
        {
            add { lock (this) { eventRaiseMessage += value; } }
            remove { lock (this) { eventRaiseMessage -= value; } }
        }

        /// <summary>
        /// Passes the message up, unless it is limited to one level or it wants one handler and
        /// has been handled.
        /// </summary>
        public virtual void RaiseMessage(MessageInfo info)
        {
            Action<MessageInfo> handler = eventRaiseMessage;
            if (handler != null && !(info.OneHandler && info.Handled) && !info.OneLevel)
            {
                handler(info);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (eventSender == this.Parent)
            {
                return;
            }
            IMessages oldParent = eventSender as IMessages, newParent = this.Parent as IMessages;
            eventSender = this.Parent;
            if (oldParent != null)
            {
                this.EventRaiseMessage -= oldParent.RaiseMessage;
            }
            if (newParent != null)
            {
                this.EventRaiseMessage += newParent.RaiseMessage;
            }
        }

        private bool tracking;
        private bool dirty;

        /// <summary>
        /// Whether the box is the selected one of its page.
        /// </summary>
        public bool Tracking
        {
            get { return tracking; }
        }

        /// <summary>
        /// Whether the box is the highlighted (last selected) one of its page.
        /// </summary>
        public bool Dirty
        {
            get { return dirty; }
        }

        /// <summary>
        /// Marks the box as the selected one of its page (or not); becoming selected is told to
        /// the page's listeners.
        /// </summary>
        internal void SetTracking(bool value)
        {
            if (value == tracking)
                return;
            tracking = value;
            if (tracking)
                RaiseMessage(new MessageInfo { Id = BaseBoxView.EventID_Select, Object = this });
            Invalidate();
        }

        /// <summary>
        /// Marks the box as the highlighted one of its page (or not).
        /// </summary>
        internal void SetDirty(bool value)
        {
            if (value == dirty)
                return;
            dirty = value;
            Invalidate();
        }

        /// <summary>
        /// Gives the box the width its page allots; returns the width it took.
        /// </summary>
        protected internal virtual int SetWidth(int width)
        {
            if (width >= 0 && width != this.Width)
            {
                this.Width = width;
            }
            return this.Width;
        }

        /// <summary>
        /// Sets the box's height (-1 keeps it) and, when it changed and NotifyHeight is set, tells the page; returns the
        /// height.
        /// </summary>
        protected internal virtual int SetHeight(int height = -1)
        {
            if (height >= 0 && height != this.Height)
            {
                this.Height = height;
                if (NotifyHeight)
                    RaiseMessage(new MessageInfo { Id = EventID_ChangedHeight, Object = this, OneLevel = false });
            }
            return this.Height;
        }

        /// <summary>
        /// The control of the box that has the focus, where the caret is.
        /// </summary>
        public Control GetPrimaryControl()
        {
            return ActiveControl;
        }
    }
}
