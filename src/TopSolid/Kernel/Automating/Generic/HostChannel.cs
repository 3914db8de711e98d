using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using TopSolid.Kernel.Automating;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating.Generic
{
	/// <summary>
	/// This class managed the WCF conenction for a given service
	/// </summary>
    [ComVisible(true)]
    public class HostChannel<TService> : IDisposable
	{
        /// <summary>
        /// Holds the proxy from channelFactory; it is reset to default whenever the factory is
        /// closed or the channel cannot be opened, so it is never returned after Dispose.
        /// </summary>
        private TService service;
        private ChannelFactory<TService> channelFactory = null;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="inHostInstance">the host instance providing the address, port and pipe name</param>
		public HostChannel(TopSolidHostInstance inHostInstance)
		{
            if (inHostInstance.HostAddress == null)
            {
                // With no host address the host is taken to run on this machine, so a named pipe
                // is used; any address switches to TCP.
                NetNamedPipeBinding localBinding = new NetNamedPipeBinding();
                // Both the string quota and the message size are 10 MB (10 * 1024 * 1024 =
                // 10485760 bytes); raising one without the other still caps replies at the lower
                // limit.
                localBinding.ReaderQuotas.MaxStringContentLength = 1024 * 1024 * 10; // 10Mb
                localBinding.MaxReceivedMessageSize = 1024 * 1024 * 10; // 10Mb
                // A long receive timeout keeps an idle session from being dropped between calls.
                localBinding.ReceiveTimeout = TimeSpan.FromDays(5);
                // The endpoint name ends with the full type name of the service contract, so each
                // contract gets its own pipe; a PipeName adds one more path segment before it.
                string strEndPoint = "net.pipe://localhost/TopSolid" + (inHostInstance.PipeName == null ? "" : "/" + inHostInstance.PipeName) + "/Pipe." + typeof(TService).ToString();
                channelFactory = new ChannelFactory<TService>(localBinding, new EndpointAddress(strEndPoint));
            }
            else
            {
                // This uses the same quotas and timeout as the pipe binding, so a reply that fits
                // locally also fits over the network.
                NetTcpBinding tcpBinding = new NetTcpBinding();
                tcpBinding.ReaderQuotas.MaxStringContentLength = 1024 * 1024 * 10; // 10Mb
                tcpBinding.MaxReceivedMessageSize = 1024 * 1024 * 10; // 10Mb
                tcpBinding.ReceiveTimeout = TimeSpan.FromDays(5);
                // The TCP endpoint is built as host:port/TopSolid/Tcp. followed by the contract's
                // full type name.
                channelFactory = new ChannelFactory<TService>(
                    tcpBinding, new EndpointAddress("net.tcp://" + inHostInstance.HostAddress + ":" + inHostInstance.HostPort.ToString() + "/TopSolid/Tcp." + typeof(TService).ToString()));
            }

            // A fresh factory must still be in the Created state; any other state means
            // construction did not succeed.
            if (channelFactory.State != CommunicationState.Created)
                throw new Exception("Unable to create channel factory.");

            // get channel  
            service = channelFactory.CreateChannel();
            // CreateChannel opens the factory, so the factory is expected to be Opened afterwards.
            // Otherwise the proxy is discarded before the throw, so it cannot be used.
            if (channelFactory.State != CommunicationState.Opened)
            {
                service = default(TService);
                throw new Exception("Unable to create channel.");
            }

            // WCF proxies implement IContextChannel. The cast through object is needed because
            // TService is an open generic type.
            IContextChannel ch = (IContextChannel)(object)service;
            // This one-hour limit applies to each single call. It is separate from the receive
            // timeout of several days on the binding.
            ch.OperationTimeout = TimeSpan.FromHours(1);

		}

        public ChannelFactory<TService> ChannelFactory
        {
            get { return channelFactory; }
        }

        public TService Service
        {
            get { return service; }
        }
        #region IDisposable Members

        /// <summary>
        /// this method closes safely the WCF connection and sets the ServiceContract to null
        /// </summary>
        public void Dispose()
		{
			// The null check makes repeated Dispose calls harmless.
			if (channelFactory != null)
			{
                // Close can throw if the channel has faulted; the factory is then aborted and the
                // fields below are still reset.
                try
                {
                    channelFactory.Close();
                }
                catch (CommunicationException)
                {
                    channelFactory.Abort();
                }
                catch (TimeoutException)
                {
                    channelFactory.Abort();
                }
                channelFactory = null;
                // because service is proxied to channelfactory, also set to null
                service = default(TService);
			}
		}
		#endregion
	}
}
