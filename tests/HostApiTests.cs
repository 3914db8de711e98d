using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using TopSolid.Cad.Design.Automating;
using TopSolid.Cad.Drafting.Automating;
using TopSolid.Kernel.Automating;
using Xunit;

namespace GalviDex.Tests
{
    public class HostApiTests
    {
        // WCF refuses a contract it cannot describe (no operation, a type it cannot serialize)
        // when the channel is made, so Connect fails on any broken Design or Drafting contract.
        [Fact]
        public void DesignAndDraftingHostsOpenAChannelForEachContract()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var host = new TopSolidHostInstance();
                host.DefineConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, null, 0);
                var design = new TopSolidDesignHostInstance(host);
                var drafting = new TopSolidDraftingHostInstance(host);
                design.Connect();
                drafting.Connect();

                Assert.True(design.IsConnected);
                Assert.NotNull(design.Assemblies);
                Assert.NotNull(design.Simulations);
                Assert.NotNull(design.Tools);
                Assert.NotNull(design.Unfoldings);
                Assert.NotNull(drafting.Draftings);

                design.Disconnect();
                drafting.Disconnect();
                Assert.False(design.IsConnected);
                Assert.False(drafting.IsConnected);
            }
            finally
            {
                listener.Stop();
            }
        }

        // An enum that is a data contract crosses the service only by its marked members.
        [Fact]
        public void RenderModeCrossesTheDataContractSerializer()
        {
            var serializer = new DataContractSerializer(typeof(RenderMode));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, RenderMode.Gouraud);
            stream.Position = 0;
            Assert.Equal(RenderMode.Gouraud, serializer.ReadObject(stream));
        }
    }
}
