/*
 * Base user control for plugin status panels, holding the owning plugin and passing MessageInfo
 * objects on to subscribers according to their flags. It keeps its own Visible flag beside the
 * control's, and ValidateForm pushes that flag to the parent container.
 */
using System;
using System.Windows.Forms;
using CALVETO.Framework;

namespace WebLinkCollection
{
	public class PluginStatusControl : DevExpress.XtraEditors.XtraUserControl, IMessages
    {
        private Action<MessageInfo> _event_raise_message;
        public event Action<MessageInfo> EventRaiseMessage
        {
            add
            {
                Action<MessageInfo> event_raise_message, event_raise_message2, event_raise_message3;
                event_raise_message = this._event_raise_message;
                // Lock-free subscribe: if another thread changed the delegate between the read and
                // CompareExchange, the loop retries with the newer value, so no handler is lost.
                do
                {
                    event_raise_message2 = event_raise_message;
                    event_raise_message3 = (Action<MessageInfo>)System.Delegate.Combine(event_raise_message2, value);
                    event_raise_message = System.Threading.Interlocked.CompareExchange(ref this._event_raise_message, event_raise_message3, event_raise_message2);
                }
                while ((object)event_raise_message != (object)event_raise_message2);
            }
            remove
            {
                Action<MessageInfo> event_raise_message, event_raise_message2, event_raise_message3;
                event_raise_message = this._event_raise_message;
                do
                {
                    event_raise_message2 = event_raise_message;
                    event_raise_message3 = (Action<MessageInfo>)System.Delegate.Remove(event_raise_message2, value);
                    event_raise_message = System.Threading.Interlocked.CompareExchange(ref this._event_raise_message, event_raise_message3, event_raise_message2);
                }
                while ((object)event_raise_message != (object)event_raise_message2);
            }
        }

        public virtual void RaiseMessage(MessageInfo info)
        {
            // OneLevel messages are never forwarded; OneHandler messages are forwarded only while
            // not yet Handled, and other messages are forwarded whenever OneLevel is false.
            if (this._event_raise_message != null)
            {
                if (info.OneHandler)
                {
                    if (!info.Handled && !info.OneLevel)
                    {
                        this._event_raise_message(info);
                    }
                }
                else
                {
                    if (!info.OneLevel)
                    {
                        this._event_raise_message(info);
                    }
                }
            }
        }

        private Plugin _plugin;
        internal Plugin GetPlugin()
        { return _plugin; }

        internal void SetPlugin(Plugin plugin)
        { _plugin = plugin; }

        private bool _Visible;
        public bool Visible
        {
            get { return this._Visible; }
            set
            {
                // Writes when either flag differs, so a stored true with base.Visible false is
                // pushed to the control again instead of being skipped.
                if (value != this._Visible || value != base.Visible)
                {
                    base.Visible = value;
                    this._Visible = value;
                }
            }
        }
                
        public virtual void PropagateMessage(MessageInfo info)
        {}
		
		public virtual void ValidateForm(bool set_visibility)
        {
			if(set_visibility)
			{
				if(this.Parent != null)
				{
					// Acts only when the parent disagrees; a visible panel is docked to fill and
					// repainted before the parent is shown, then repainted again.
					if(this.Parent.Visible != this.Visible)
					{
                        if(this.Visible)
                        {
                            this.Dock = System.Windows.Forms.DockStyle.Fill;
                            this.Refresh();
                        }
                        this.Parent.Visible = this.Visible;
                        if(this.Visible)
                        {
                            this.Refresh();
                        }
					}
				}
                // Applied whenever set_visibility is true, even with no parent or when the parent
                // already matches.
                base.Visible = this.Visible;
			}
        }

		public PluginStatusControl():base()
		{}

		public PluginStatusControl(Plugin plugin)
		{
			this.SetPlugin(plugin);
		}
    }
}
