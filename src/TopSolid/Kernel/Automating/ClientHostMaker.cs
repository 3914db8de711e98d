/*
 * Creates and opens a WCF service host through which the connected client receives calls for one
 * service class and contract. A named-pipe endpoint is used when TopSolidHost has no host address,
 * and a TCP endpoint on the client port otherwise.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public static class ClientHostMaker
    {
        public static System.ServiceModel.ServiceHost Make(System.Type inClassType, System.Type inInterfaceType)
        {
            System.ServiceModel.ServiceHost clientHost;
            // The connection and the client name must both exist first, because the name forms the
            // endpoint path.
            if (!TopSolidHost.IsConnected)
                throw new System.Exception("Not connected.");
            if (TopSolidHost.ClientName == null)
                throw new System.Exception("No client name.");
            if (TopSolidHost.HostAddress == null)
            {
                var uriPipe = new System.Uri("net.pipe://localhost/" + TopSolidHost.ClientName);
                clientHost = new System.ServiceModel.ServiceHost(inClassType, new System.Uri[] {uriPipe});
                System.ServiceModel.NetNamedPipeBinding bindingPipe = new System.ServiceModel.NetNamedPipeBinding();
                // 10485760 bytes is 10 × 1024 × 1024, a 10 MiB cap on strings and whole messages.
                bindingPipe.ReaderQuotas.MaxStringContentLength = 10485760;
                bindingPipe.MaxReceivedMessageSize = 10485760;
                // Five days, so an idle channel is not dropped quickly.
                bindingPipe.ReceiveTimeout = new System.TimeSpan(5, 0, 0, 0);
                clientHost.AddServiceEndpoint(inInterfaceType, bindingPipe, "Pipe." + inInterfaceType.ToString());
            }
            else
            {
                var uriTcp = new System.Uri("net.tcp://localhost:" + TopSolidHost.ClientPort + "/" + TopSolidHost.ClientName);
                clientHost = new System.ServiceModel.ServiceHost(inClassType, new System.Uri[] {uriTcp});
                System.ServiceModel.NetTcpBinding bindingTcp = new System.ServiceModel.NetTcpBinding();
                bindingTcp.ReaderQuotas.MaxStringContentLength = 10485760;
                bindingTcp.MaxReceivedMessageSize = 10485760;
                bindingTcp.ReceiveTimeout = new System.TimeSpan(5, 0, 0, 0);
                clientHost.AddServiceEndpoint(inInterfaceType, bindingTcp, "Tcp." + inInterfaceType.ToString());
            }
            // The host is returned already listening, and the caller must close it.
            clientHost.Open();
            return clientHost;
        }

    }
}
