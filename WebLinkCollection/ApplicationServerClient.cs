/*
 * Thin duplex WCF client that passes a liveness check and command-line arguments straight to the
 * service channel.
 */
using System.ServiceModel;


namespace WebLinkCollection{
    public partial class ApplicationServerClient : DuplexClientBase<IApplicationServerContract>{
        public void Check(){
            Channel.Check();
        }
        public void SendCommandLine(string[] args){
            Channel.SendCommandLine(args);
        }
    }
}
