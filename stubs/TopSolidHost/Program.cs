// Stand-in for the CAD/CAM host (not the host itself, which is a whole CAD system): a WCF server
// over net.tcp on 127.0.0.1 that answers the operations this project's programs call, from a
// document model loaded from a data file (DocumentModel.cs).
// Usage: mono TopSolidHost.exe <data file> <port>
// The programs reach it when their .cfg names HostAddress=127.0.0.1 and HostPort=<port>.
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;

namespace StandInHost
{
	public class HostServer : IDisposable
	{
		private readonly ServiceHost serviceHost;
		private readonly TcpListener relay;

		public static void Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("Usage: TopSolidHost.exe <data file> <port>");
				Environment.Exit(2);
			}
			using (new HostServer(DocumentModel.Load(args[0]), int.Parse(args[1])))
			{
				Console.WriteLine("Stand-in host listening on 127.0.0.1:" + args[1]);
				Thread.Sleep(Timeout.Infinite);
			}
		}

		/// <summary>
		/// Serves the model at net.tcp://127.0.0.1:inPort/TopSolid/Tcp.(contract's full name), the
		/// addresses that the client API builds.
		/// </summary>
		public HostServer(DocumentModel inModel, int inPort)
		{
			// Mono's listener serves accepted connections strictly in order, while the client opens
			// some 20 channels at Connect and uses them out of order. So the WCF listener sits on
			// another port, and the relay on inPort joins each connection to it only once the
			// client's first bytes arrive.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int backPort = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();

			NetTcpBinding binding = new NetTcpBinding();
			binding.ReaderQuotas.MaxStringContentLength = 1024 * 1024 * 10;
			binding.MaxReceivedMessageSize = 1024 * 1024 * 10;
			binding.ReceiveTimeout = TimeSpan.FromDays(5);
			serviceHost = new ServiceHost(new HostService(inModel));
			Type[,] contracts =
			{
				{ typeof(IApplication), typeof(TopSolid.Kernel.Automating.IApplication) },
				{ typeof(IDocuments), typeof(TopSolid.Kernel.Automating.IDocuments) },
				{ typeof(IPdm), typeof(TopSolid.Kernel.Automating.IPdm) },
				{ typeof(IPdmAdmin), typeof(TopSolid.Kernel.Automating.IPdmAdmin) },
				{ typeof(ICamDocuments), typeof(TopSolid.Cam.NC.Kernel.Automating.IDocuments) },
				{ typeof(ICamParameters), typeof(TopSolid.Cam.NC.Kernel.Automating.IParameters) },
				{ typeof(IParameters), typeof(TopSolid.Kernel.Automating.IParameters) },
				{ typeof(IGeometries3D), typeof(TopSolid.Kernel.Automating.IGeometries3D) },
				{ typeof(IParts), typeof(TopSolid.Cad.Design.Automating.IParts) },
				{ typeof(IAssemblies), typeof(TopSolid.Cad.Design.Automating.IAssemblies) },
			};
			for (int i = 0; i < contracts.GetLength(0); i++)
			{
				string path = "/TopSolid/Tcp." + contracts[i, 1].FullName;
				serviceHost.AddServiceEndpoint(contracts[i, 0], binding,
					new Uri("net.tcp://127.0.0.1:" + inPort + path), new Uri("net.tcp://127.0.0.1:" + backPort + path));
			}
			serviceHost.Open();

			relay = new TcpListener(IPAddress.Loopback, inPort);
			relay.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					TcpClient client;
					try { client = await relay.AcceptTcpClientAsync(); }
					catch (ObjectDisposedException) { return; }
					catch (SocketException) { return; }
					_ = Relay(client, backPort);
				}
			});
		}

		private static async Task Relay(TcpClient inClient, int inBackPort)
		{
			using (inClient)
			{
				NetworkStream front = inClient.GetStream();
				byte[] first = new byte[65536];
				int count;
				try { count = await front.ReadAsync(first, 0, first.Length); }
				catch (Exception) { return; }
				if (count == 0)
					return;
				using (TcpClient back = new TcpClient())
				{
					await back.ConnectAsync(IPAddress.Loopback, inBackPort);
					NetworkStream backStream = back.GetStream();
					await backStream.WriteAsync(first, 0, count);
					// Either side closing ends the relay of this connection.
					await Task.WhenAny(front.CopyToAsync(backStream), backStream.CopyToAsync(front));
				}
			}
		}

		public void Dispose()
		{
			relay.Stop();
			serviceHost.Close();
		}
	}
}
