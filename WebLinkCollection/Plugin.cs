/*
 * Connects a plugin to its controller in both directions. RaiseMessage sends a message upward
 * through an event that the constructor wires to the controller. PropagateMessage hands a message
 * down to whichever tab, status and form views have been set. Dispose unhooks the controller and
 * tears those views down.
 */
using System;
using CALVETO.Framework;
using JetBrains.Annotations;

namespace WebLinkCollection
{
    public partial class Plugin : IDisposable, IMessages
    {
        public event Action<MessageInfo> EventRaiseMessage;

        /// <summary>
        /// Raises the event only when it has a subscriber, the message isn't OneLevel, and it isn't
        /// both OneHandler and already Handled. For example, OneHandler true with Handled true is
        /// dropped, while OneHandler true with Handled false still goes out.
        /// </summary>
        public virtual void RaiseMessage([NotNull] MessageInfo info)
        {
            if (EventRaiseMessage != null)
            {
                if (!info.OneHandler || !info.Handled)
                {
                    if (!info.OneLevel)
                    {
                        EventRaiseMessage(info);
                    }
                }
            }
        }
    }

    public partial class Plugin : IMessages
    {
        public PluginsController PluginsController;

        /// <summary>
        /// The controller must be non-null, because its RaiseMessage is subscribed right away.
        /// </summary>
        public Plugin(PluginsController plugins_controller)
        {
            PluginsController = plugins_controller;
            EventRaiseMessage += PluginsController.RaiseMessage;
        }

        private PluginTabControl tabControl;
        private PluginStatusControl statusControl;
        private PluginForm pluginForm;

        [CanBeNull] internal PluginTabControl GetTabControl() { return tabControl; }
        internal void SetTabControl(PluginTabControl value) { tabControl = value; }
        [CanBeNull] internal PluginStatusControl GetStatusControl() { return statusControl; }
        internal void SetStatusControl(PluginStatusControl value) { statusControl = value; }
        [CanBeNull] internal PluginForm GetPluginForm() { return pluginForm; }
        internal void SetPluginForm(PluginForm value) { pluginForm = value; }
        #region IMessages Implementation
        /// <summary>
        /// Each view is optional and skipped when unset. The order is tab, then status, then form.
        /// </summary>
        public void PropagateMessage([NotNull] MessageInfo info)
        {
            if (GetTabControl() != null)
                GetTabControl().PropagateMessage(info);

            if (GetStatusControl() != null)
                GetStatusControl().PropagateMessage(info);

            if (GetPluginForm() != null)
                GetPluginForm().PropagateMessage(info);
        }
        #endregion


        #region IDisposable Implementation
        /// <summary>
        /// Checked by Dispose, so calls after the first one, including the finalizer's, do nothing.
        /// </summary>
        public bool IsDisposed;

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        ~Plugin()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed == false)
            {
                // Unsubscribes first, so messages raised during teardown no longer reach the
                // controller.
                EventRaiseMessage -= PluginsController.RaiseMessage;

                try
                {
                    PluginForm form = GetPluginForm();
                    if (form != null && !form.IsDisposed)
                    {
                        // The field is cleared before the view is disposed, so the getter returns
                        // null during and after that disposal.
                        SetPluginForm(null);
                        form.Dispose();
                    }

                    PluginStatusControl status = GetStatusControl();
                    if (status != null && !status.IsDisposed)
                    {
                        SetStatusControl(null);
                        status.Dispose();
                    }

                    PluginTabControl tab = GetTabControl();
                    if (tab != null && !tab.IsDisposed)
                    {
                        SetTabControl(null);
                        tab.Dispose();
                    }
                }
                catch { }

                // Set even when a view's disposal threw. The empty catch swallows the exception,
                // and any views later in the block are then left undisposed.
                IsDisposed = true;
            }
        }
        #endregion
    }
}
