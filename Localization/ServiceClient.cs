/*
 * Forwards command-line arguments to an already running instance over a duplex named-pipe channel.
 * CommandChannelClient is the proxy, and ServiceClient owns at most one of them and also serves as
 * its callback object. ServiceClient rebuilds the proxy when it is missing or faulted, or when a
 * Check probe throws, and it swallows every failure so that sending never throws. The remaining
 * static members are thin property and event wrappers.
 */
#pragma warning disable 1591
#pragma warning disable 1570
namespace Localization
{
    internal sealed class CommandChannelClient : System.ServiceModel.DuplexClientBase<WebLinkCollection.IApplicationServerContract>
    {
        
        /// <summary>
        /// Opens a channel to the running instance's pipe service: the endpoint address Program.Main
        /// gives the service, over a named pipe; callbacks go to the given object.
        /// </summary>
        public CommandChannelClient(object callbackInstance)
            : base(callbackInstance, new System.ServiceModel.NetNamedPipeBinding(), new System.ServiceModel.EndpointAddress(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380228)))
        {
        }
        
        /// <summary>
        /// EnsureClientOpen uses this as a liveness probe, and a throw here is how it detects a
        /// dead connection.
        /// </summary>
        public void CheckServer()
        {
            this.Channel.Check();
        }

        public void SendCommandLine(string[] args)
        {
            this.Channel.SendCommandLine(args);
        }

        internal static void SetAllowTransparency(DevExpress.XtraEditors.ColorDialogOptions options, bool value, int key1, int key2)
        {
            options.AllowTransparency = value;
        }
        
        internal static void ClosePopupEdit(DevExpress.XtraEditors.PopupBaseEdit edit, int key1, int key2)
        {
            edit.ClosePopup();
        }
        
        /// <summary>
        /// The ref argument is passed on as out, so on a parse failure the caller's value becomes
        /// 0.
        /// </summary>
        internal static bool TryParseLong(string text, ref long value, int key1, int key2)
        {
            return long.TryParse(text, out value);
        }

        /// <summary>
        /// Convert.ToInt32 rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4, and values
        /// outside the int range throw OverflowException.
        /// </summary>
        internal static int ToInt(double value, int key1, int key2)
        {
            return System.Convert.ToInt32(value);
        }
    }
    
    internal sealed class ServiceClient : WebLinkCollection.IApplicationServerCallbackContract, System.IDisposable
    {
        
        /// <summary>
        /// Set once by Dispose3, after which later dispose calls do nothing.
        /// </summary>
        private bool disposed;
        
        private CommandChannelClient client;
        
        public void Dispose()
        {
            this.Dispose3(true);
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.SuppressFinalizer(this, 455, 492);
        }
        
        ~ServiceClient()
        {
            this.Dispose3(false);
        }
        
        private void CloseClient()
        {
            // The exchange removes the field and reads it in one atomic step, so two concurrent
            // callers cannot both close the same proxy, and the next EnsureClientOpen sees null
            // and rebuilds.
            CommandChannelClient oldClient = System.Threading.Interlocked.Exchange<CommandChannelClient>(ref client, null);
            if (oldClient == null)
            {
                return;
            }
            if (oldClient.State == System.ServiceModel.CommunicationState.Closed)
            {
                return;
            }
            // A faulted channel is only dropped, because calling Close on it would throw.
            if (oldClient.State == System.ServiceModel.CommunicationState.Faulted)
            {
                return;
            }
            // A client whose channel could never be made (no server, or a runtime without the
            // client side of the binding) throws on Close too; disposing must not, or a second
            // start ends in the crash dialog instead of ending.
            try
            {
                oldClient.Close();
            }
            catch
            {
            }
        }
        
        private void RecreateClient()
        {
            this.CloseClient();
            client = new CommandChannelClient(this);
        }
        
        public void EnsureClientOpen()
        {
            // A new proxy is not probed here, so whether it works only shows on the next check or
            // send.
            if (client == null || client.State == System.ServiceModel.CommunicationState.Faulted)
            {
                try
                {
                    this.RecreateClient();
                }
                catch
                {
                }
                return;
            }
            try
            {
                // Any exception from an existing proxy, not only a dropped pipe, leads to a
                // rebuild.
                client.CheckServer();
            }
            catch
            {
                try
                {
                    this.RecreateClient();
                }
                catch
                {
                }
            }
        }
        
        public void SendCommandLine(string[] args)
        {
            try
            {
                this.EnsureClientOpen();
                // If the rebuild threw, client is still null after CloseClient, so this throws,
                // the catch absorbs it, and the arguments are silently not sent.
                client.SendCommandLine(args);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// The server's callback is accepted and ignored.
        /// </summary>
        public void OnEvent()
        {
        }
        
        protected void Dispose3(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            // The proxy is closed only on an explicit Dispose, while the finalizer path leaves
            // managed objects alone.
            if (disposing)
            {
                this.CloseClient();
            }
            this.disposed = true;
        }

        internal static void SetItemShortcut(DevExpress.XtraBars.BarItem item, DevExpress.XtraBars.BarShortcut shortcut, int key1, int key2)
        {
            item.ItemShortcut = shortcut;
        }
        
        internal static CALVETO.Organizer.OrgIndex GetSelectedIndex(CALVETO.Organizer.OrgIndexSelectorPopup popup, int key1, int key2)
        {
            return popup.SelectedIndex;
        }
        
        /// <summary>
        /// Each call adds one more subscription, so passing the same handler twice makes it run
        /// twice per key.
        /// </summary>
        internal static void AddPreviewKeyDownHandler(System.Windows.Forms.Control control, System.Windows.Forms.PreviewKeyDownEventHandler handler, int key1, int key2)
        {
            control.PreviewKeyDown += handler;
        }
        
        internal static void SetImageAlignToText(DevExpress.XtraEditors.LabelControl label, DevExpress.XtraEditors.ImageAlignToText alignment, int key1, int key2)
        {
            label.ImageAlignToText = alignment;
        }
    }
}
