/*
 * Keeps one duplex service client alive on demand and uses it to send command-line arguments to
 * the application server. Each send first pings the current client and builds a new one if there
 * is none, it is faulted or the ping throws. Errors are swallowed throughout, so a send is best
 * effort and the caller never sees a failure.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;

using WCF_TabSiteView;
using DevExpress.XtraWaitForm;
using WebLinkCollection.Module.Forms;

namespace WebLinkCollection{
    public class ApplicationServerPersistentClient: IApplicationServerCallbackContract, IDisposable{
        #region Dispose
        private bool disposed = false;
        public void Dispose(){
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing){
            if(!disposed){
                // Only an explicit Dispose closes the client; the finalizer path leaves the
                // managed client alone.
                if(disposing) Recreate();
                disposed = true;
            }
        }
        ~ApplicationServerPersistentClient(){
            Dispose(false);
        }
        private void Recreate(){
            ApplicationServerClient client;
            // Takes the client and clears the field in one atomic step, so a second caller gets
            // null and the same client is not closed twice.
            client = Interlocked.Exchange(ref blk, null);
            // A client that is already closed or faulted is just dropped, not closed.
            if(client != null&&client.State != CommunicationState.Closed&&client.State != CommunicationState.Faulted) client.Close();
        }
        #endregion
        #region Connection
        private ApplicationServerClient blk;
        private void NewConnection(){
            Recreate();
            // This object is handed to the new client, and its empty OnEvent means server
            // callbacks are ignored.
            blk = new ApplicationServerClient(this);
        }
        public void CheckConnectionStatus(){
            if(blk != null && blk.State != CommunicationState.Faulted)
                try{
                    blk.Check();
                }catch{
                    try{NewConnection();}catch{}
                }else
                    try{NewConnection();}catch{}
        }
        #endregion
        #region CommandLine
        public void SendCommandLine(string[] args){
            try{
                CheckConnectionStatus();
                // If reconnecting failed, blk is null here and the resulting exception is
                // swallowed.
                blk.SendCommandLine(args);
            }catch{}
        }
        #endregion
        #region IApplicationServerCallbackContract Members
        public void OnEvent() {}
        #endregion
    }
}
