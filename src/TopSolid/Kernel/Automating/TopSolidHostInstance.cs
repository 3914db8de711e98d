using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using TopSolid.Kernel.Automating.Generic;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Instance of connection with TopSolid.
	/// </summary>
	[AvailableSinceVersion(7, 10, 0, 0)]
	[ComVisible(true)]
	public class TopSolidHostInstance
	{
		/// <summary>
		/// Notifies that TopSolid is no longer running.
		/// </summary>
		public event EventHandler Exited;

		/// <summary>
		/// The name of the pipe.
		/// </summary>
		private string pipeName;

		/// <summary>
		/// The address of the host.
		/// </summary>
		private string hostAddress;

		/// <summary>
		/// The port number of the host.
		/// </summary>
		private int hostPort;

		/// <summary>
		/// The address of the client.
		/// </summary>
		private string clientAddress;

		/// <summary>
		/// The port number of the client.
		/// </summary>
		private int clientPort;

		/// <summary>
		/// The name of the client.
		/// </summary>
		private string clientName;

		/// <summary>
		/// The process of the TopSolid instance.
		/// </summary>
		private Process process;

		/// <summary>
		/// The version of the TopSolid instance.
		/// </summary>
		private int version;

		#region Services
		/// <summary>
		/// The application service.
		/// </summary>
		private HostChannel<IApplication> application;
		/// <summary>
		/// The user service.
		/// </summary>
		private HostChannel<IUser> user;
		/// <summary>
		/// The PDM service.
		/// </summary>
		private HostChannel<IPdm> pdm;
		/// <summary>
		/// The PDM administration service.
		/// </summary>
		private HostChannel<IPdmAdmin> pdmAdmin;
		/// <summary>
		/// The PDM workflow service.
		/// </summary>
		private HostChannel<IPdmWorkflow> pdmWorkflow;
		/// <summary>
		/// The PDM security service.
		/// </summary>
		private HostChannel<IPdmSecurity> pdmSecurity;
		/// <summary>
		/// The documents service.
		/// </summary>
		private HostChannel<IDocuments> documents;
		/// <summary>
		/// The options service.
		/// </summary>
		private HostChannel<IOptions> options;
		/// <summary>
		/// The elements service.
		/// </summary>
		private HostChannel<IElements> elements;
		/// <summary>
		/// The entities service.
		/// </summary>
		private HostChannel<IEntities> entities;
		/// <summary>
		/// The parameters service.
		/// </summary>
		private HostChannel<IParameters> parameters;
		/// <summary>
		/// The units service.
		/// </summary>
		private HostChannel<IUnits> units;
		/// <summary>
		/// The geometries 2D service.
		/// </summary>
		private HostChannel<IGeometries2D> geometries2D;
		/// <summary>
		/// The geometries 3D service.
		/// </summary>
		private HostChannel<IGeometries3D> geometries3D;
		/// <summary>
		/// The sketches 2D service.
		/// </summary>
		private HostChannel<ISketches2D> sketches2D;
		/// <summary>
		/// The sketches 3D service.
		/// </summary>
		private HostChannel<ISketches3D> sketches3D;
		/// <summary>
		/// The shapes service.
		/// </summary>
		private HostChannel<IShapes> shapes;
		/// <summary>
		/// The operations service.
		/// </summary>
		private HostChannel<IOperations> operations;
		/// <summary>
		/// The visualization 3D service.
		/// </summary>
		private HostChannel<IVisualization3D> visualization3D;
		/// <summary>
		/// The families service.
		/// </summary>
		private HostChannel<IFamilies> families;
		/// <summary>
		/// The classifications service.
		/// </summary>
		private HostChannel<IClassifications> classifications;
		#endregion

		/// <summary>
		/// The host of documents events service.
		/// </summary>
		private ServiceHost documentsEventsHost;

		/// <summary>
		/// Initializes a new instance of the <see cref="TopSolidHostInstance"/> class.
		/// </summary>
		public TopSolidHostInstance()
		{
		}

		#region Setup

		/// <summary>
		/// Gets or sets the name of the pipe.
		/// </summary>
		public string PipeName
		{
			get
			{
				return pipeName;
			}

			set
			{
				// Changing the pipe name after connecting would not affect the open channels, so
				// it is refused while connected.
				if (IsConnected) throw new Exception("Already connected to TopSolid.");

				pipeName = value;
			}
		}

		/// <summary>
		/// Gets the address of the host.
		/// </summary>
		public string HostAddress => hostAddress;

		/// <summary>
		/// Gets the port number of the host.
		/// </summary>
		public int HostPort => hostPort;

		/// <summary>
		/// Gets the address of the client.
		/// </summary>
		public string ClientAddress => clientAddress;

		/// <summary>
		/// Gets the port number of the client.
		/// </summary>
		public int ClientPort => clientPort;

		/// <summary>
		/// Gets the name of the client.
		/// </summary>
		public string ClientName => clientName;
		#endregion

		#region general
		/// <summary>
		/// Gets a value indicating whether connection is established to the host.
		/// </summary>
		public bool IsConnected
		{
			get
			{
				// Locally, being connected means the tracked process is still alive, so a live
				// process with no channels still counts as connected.
				if ((hostAddress == null) || (hostAddress == "localhost")) return (process != null) && !process.HasExited;
				// Remotely there is no process to watch, so the application channel stands in for
				// the connection.
				return application != null;
			}
		}

		/// <summary>
		/// Gets the version of the TopSolid instance.
		/// </summary>
		public int Version
		{
			get
			{
				return version;
			}
		}

		/// <summary>
		/// Gets the application service.
		/// </summary>
		public IApplication Application
		{
			get
			{
				if (application != null) return application.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the user service.
		/// </summary>
		public IUser User
		{
			get
			{
				if (user != null) return user.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the PDM service.
		/// </summary>
		public IPdm Pdm
		{
			get
			{
				if (pdm != null) return pdm.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the PDM administration service.
		/// </summary>
		public IPdmAdmin PdmAdmin
		{
			get
			{
				if (pdmAdmin != null) return pdmAdmin.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the PDM workflow service.
		/// </summary>
		public IPdmWorkflow PdmWorkflow
		{
			get
			{
				if (pdmWorkflow != null) return pdmWorkflow.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the PDM security service.
		/// </summary>
		public IPdmSecurity PdmSecurity
		{
			get
			{
				if (pdmSecurity != null) return pdmSecurity.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the documents service.
		/// </summary>
		public IDocuments Documents
		{
			get
			{
				if (documents != null) return documents.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the options service.
		/// </summary>
		public IOptions Options
		{
			get
			{
				if (options != null) return options.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the elements service.
		/// </summary>
		public IElements Elements
		{
			get
			{
				if (elements != null) return elements.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the entities service.
		/// </summary>
		public IEntities Entities
		{
			get
			{
				if (entities != null) return entities.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the parameters service.
		/// </summary>
		public IParameters Parameters
		{
			get
			{
				if (parameters != null) return parameters.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the units service.
		/// </summary>
		public IUnits Units
		{
			get
			{
				if (units != null) return units.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the geometries 2D service.
		/// </summary>
		public IGeometries2D Geometries2D
		{
			get
			{
				if (geometries2D != null) return geometries2D.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the geometries 3D service.
		/// </summary>
		public IGeometries3D Geometries3D
		{
			get
			{
				if (geometries3D != null) return geometries3D.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the sketches 2D service.
		/// </summary>
		public ISketches2D Sketches2D
		{
			get
			{
				if (sketches2D != null) return sketches2D.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the sketches 3D service.
		/// </summary>
		public ISketches3D Sketches3D
		{
			get
			{
				if (sketches3D != null) return sketches3D.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the shapes service.
		/// </summary>
		public IShapes Shapes
		{
			get
			{
				if (shapes != null) return shapes.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the operations service.
		/// </summary>
		public IOperations Operations
		{
			get
			{
				if (operations != null) return operations.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the visualization 3D service.
		/// </summary>
		public IVisualization3D Visualization3D
		{
			get
			{
				if (visualization3D != null) return visualization3D.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the families service.
		/// </summary>
		public IFamilies Families
		{
			get
			{
				if (families != null) return families.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the classifications service.
		/// </summary>
		public IClassifications Classifications
		{
			get
			{
				if (classifications != null) return classifications.Service;

				return null;
			}
		}

		/// <summary>
		/// Gets the host service of documents events.
		/// </summary>
		public ServiceHost DocumentsEventsHost => documentsEventsHost;
		#endregion

		#region connection
		/// <summary>
		/// Defines the connection by TCP/IP to a running TopSolid host.
		/// </summary>
		/// <param name="inHostAddress">The address of the host.</param>
		/// <param name="inHostPort">The port number of the host.</param>
		/// <param name="inClientAddress">The address of the client.</param>
		/// <param name="inClientPort">The port number of the client.</param>
		public void DefineConnection(string inHostAddress, int inHostPort, string inClientAddress, int inClientPort)
		{
			// The endpoints are only read when channels are built, so they cannot change while
			// connected.
			if (IsConnected) throw new Exception("Already connected to TopSolid.");

			hostAddress = inHostAddress;
			hostPort = inHostPort;
			clientAddress = inClientAddress;
			clientPort = inClientPort;
		}

		/// <summary>
		/// Establishes a connection to the host.
		/// </summary>
		/// <returns>Returns true if a new TopSolid instance has been started.</returns>
		public bool Connect() => Connect(true, 600, null);

		/// <summary>
		/// Establishes a connection to the host.
		/// </summary>
		/// <param name="inClientName">The name of the client.</param>
		/// <returns>Returns true if a new TopSolid instance has been started.</returns>
		public bool Connect(string inClientName) => Connect(true, 600, inClientName);

		/// <summary>
		/// Establishes a connection to the host.
		/// </summary>
		/// <param name="inStarts">Determines whether a new instance of TopSolid must be launched if it is not already occurring.</param>
		/// <param name="inTimeOut">The timeout in seconds.</param>
		/// <returns>Returns true if a new TopSolid instance has been started.</returns>
		public bool Connect(bool inStarts, int inTimeOut) => Connect(inStarts, inTimeOut, null);

		/// <summary>
		/// Establishes a connection to the host.
		/// </summary>
		/// <param name="inStarts">Determines whether a new instance of TopSolid must be launched if it is not already occurring.</param>
		/// <param name="inTimeOut">The timeout in seconds.</param>
		/// <param name="inClientName">The name of the client.</param>
		/// <returns>Returns true if a new TopSolid instance has been started.</returns>
		public bool Connect(bool inStarts, int inTimeOut, string inClientName)
		{
			// The client name is stored even when already connected, so a later call can replace
			// the name used for event hosting.
			clientName = inClientName;

			// Returns false, meaning no new instance was started, without rebuilding any channel.
			if (IsConnected) return false;

			try
			{
				// This first attempt probes for an already running instance; any failure is caught
				// below and treated as "not running".
				application = new HostChannel<IApplication>(this);
				version = application.Service.Version;

				if ((hostAddress == null) || (hostAddress == "localhost"))
				{
					// From this version on the host reports its own process id; older hosts need
					// the process found by name.
					if (version >= 710000000)
					{
						process = Process.GetProcessById(application.Service.ProcessId);
					}
					else
					{
						Process[] processes = Process.GetProcessesByName("TopSolid");

						// With several matches there is no way to tell which one answered, so the
						// connection is refused.
						if (processes.Length >= 2) throw new Exception("Unable to connect because several TopSolid processes are running.");

						// Falls back to the debugger-hosted process name when no normal process
						// was found.
						if (processes.Length != 1) processes = Process.GetProcessesByName("TopSolid.vshost");

						if (processes.Length >= 2) throw new Exception("Unable to connect because several TopSolid.vshost processes are running.");

						if (processes.Length == 0) throw new Exception("Unable to find TopSolid.");

						process = processes[0];
					}
				}
				else
				{
					process = null;
				}
			}
			catch
			{
				// Every failure in the probe leaves process, version and application reset, which
				// is what the start logic below checks.
				process = null;

				version = 0;
				application = null;
			}

			bool startedNewInstance = false;

			if (inStarts)
			{
				if (application == null)
				{
					if ((hostAddress == null) || (hostAddress == "localhost"))
					{
						string topSolidExe = TopSolidHost.RetrieveTopSolidExe();

						if (topSolidExe == null) throw new Exception("Unable to find TopSolid.");

						// The pipe argument is passed only when no host address is set, that is
						// for the named-pipe case; an explicit "localhost" starts without it.
						process = Process.Start(topSolidExe, (hostAddress == null) && (pipeName != null) ? $"-pipeName {pipeName}" : "");

						if (process == null) throw new Exception("Unable to start TopSolid.");

						// Polls once per second, so inTimeOut is roughly the number of seconds to
						// wait; with a value of 0 or less no attempt is made and the next check
						// throws.
						for (int second = inTimeOut; second > 0; second--)
						{
							application = new HostChannel<IApplication>(this);

							try
							{
								version = application.Service.Version;
							}
							catch
							{
								application = null;

								version = 0;
							}

							// A version of 0 is the marker for "not answering yet".
							if (version != 0) break;

							System.Threading.Thread.Sleep(1000);
						}

						if (version == 0)
						{
							// The started process is dropped from tracking but left running.
							process = null;

							throw new Exception("Unable to connect to TopSolid.");
						}

						startedNewInstance = true;
					}
				}
			}

			if (process != null)
			{
				process.Exited += process_Exited;
				// Raising events is enabled only after the handler is attached, so an exit right
				// away still reaches process_Exited.
				process.EnableRaisingEvents = true;
			}

			// The remaining channels are created even when the application channel is null, that
			// is when inStarts was false or the host is remote and unreachable.
			user = new HostChannel<IUser>(this);
			pdm = new HostChannel<IPdm>(this);
			pdmAdmin = new HostChannel<IPdmAdmin>(this);
			pdmWorkflow = new HostChannel<IPdmWorkflow>(this);
			pdmSecurity = new HostChannel<IPdmSecurity>(this);
			options = new HostChannel<IOptions>(this);
			documents = new HostChannel<IDocuments>(this);
			elements = new HostChannel<IElements>(this);
			entities = new HostChannel<IEntities>(this);
			parameters = new HostChannel<IParameters>(this);
			units = new HostChannel<IUnits>(this);
			geometries2D = new HostChannel<IGeometries2D>(this);
			geometries3D = new HostChannel<IGeometries3D>(this);
			sketches2D = new HostChannel<ISketches2D>(this);
			sketches3D = new HostChannel<ISketches3D>(this);
			shapes = new HostChannel<IShapes>(this);
			operations = new HostChannel<IOperations>(this);
			visualization3D = new HostChannel<IVisualization3D>(this);
			families = new HostChannel<IFamilies>(this);
			classifications = new HostChannel<IClassifications>(this);

			return startedNewInstance;
		}
		#endregion

		/// <summary>
		/// Creates a client host.
		/// </summary>
		/// <param name="inClassType">The class type.</param>
		/// <param name="inInterfaceType">The interface type.</param>
		/// <returns>Returns the client host.</returns>
		public ServiceHost MakeClientHost(Type inClassType, Type inInterfaceType)
		{
			// Event hosting needs a live connection and a client name, which only Connect sets.
			if (!IsConnected) throw new Exception("Not connected.");

			if (clientName == null) throw new Exception("No client name.");

			if (hostAddress == null)
			{
				NetNamedPipeBinding binding = new NetNamedPipeBinding();

				// Ten megabytes, that is 10 * 1024 * 1024, for both string content and whole
				// messages.
				binding.ReaderQuotas.MaxStringContentLength = 10485760;
				binding.MaxReceivedMessageSize = 10485760;
				// Five days, so an idle event listener is not closed between notifications.
				binding.ReceiveTimeout = new TimeSpan(5, 0, 0, 0);

				// The pipe name, when set, is appended so that several clients on one machine get
				// distinct addresses.
				Uri uri = new Uri($"net.pipe://localhost/{clientName}{(pipeName == null ? "" : "/" + pipeName)}");

				ServiceHost result = new ServiceHost(inClassType, uri);

				result.AddServiceEndpoint(inInterfaceType, binding, $"Pipe.{inInterfaceType.ToString()}");
				result.Open();

				return result;
			}
			else
			{
				NetTcpBinding binding = new NetTcpBinding();

				binding.ReaderQuotas.MaxStringContentLength = 10485760;
				binding.MaxReceivedMessageSize = 10485760;
				binding.ReceiveTimeout = new TimeSpan(5, 0, 0, 0);

				// The callback host always listens on localhost at the client port; the client
				// address is only reported to the host when subscribing.
				Uri uri = new Uri($"net.tcp://localhost:{clientPort.ToString()}/{clientName}");

				ServiceHost result = new ServiceHost(inClassType, uri);

				result.AddServiceEndpoint(inInterfaceType, binding, $"Tcp.{inInterfaceType.ToString()}");
				result.Open();

				return result;
			}
		}

		/// <summary>
		/// Subscribes to documents events and register the service of documents events.
		/// </summary>
		/// <param name="inClassType">The class type of the documents events.</param>
		public void HandleDocumentsEvents(Type inClassType)
		{
			// The service host is created once; later calls only subscribe again.
			if (documentsEventsHost == null) documentsEventsHost = MakeClientHost(inClassType, typeof(IDocumentsEvents));

			if (hostAddress == null)
				documents.Service.SubscribeToEvents(TopSolidHost.ClientVersion, clientName);
			else
				documents.Service.SubscribeToEventsTcp(TopSolidHost.ClientVersion, clientName, clientAddress, clientPort);
		}

		/// <summary>
		/// Closes the connection to the host.
		/// </summary>
		public void Disconnect()
		{
			// Calling this when not connected does nothing.
			if (!IsConnected) return;

			if (process != null)
			{
				// The handler is removed before the process is dropped, so a later exit no longer
				// raises Exited.
				process.Exited -= process_Exited;
				process = null;
			}

			if (documentsEventsHost != null)
			{
				// The unsubscribe must match the transport used to subscribe, chosen again from
				// the host address.
				if (hostAddress == null)
					documents.Service.UnsubscribeFromEvents(clientName);
				else
					documents.Service.UnsubscribeFromEventsTcp(clientName, clientAddress, clientPort);

				// The host is closed after unsubscribing, so no event is sent to a closed
				// endpoint.
				documentsEventsHost.Close();
				documentsEventsHost = null;
			}

			// Every channel must be non-null here; Connect creates all of them, so only a
			// connected instance reaches this point.
			application.Dispose();
			application = null;
			user.Dispose();
			user = null;
			pdm.Dispose();
			pdm = null;
			pdmAdmin.Dispose();
			pdmAdmin = null;
			pdmWorkflow.Dispose();
			pdmWorkflow = null;
			pdmSecurity.Dispose();
			pdmSecurity = null;
			documents.Dispose();
			documents = null;
			options.Dispose();
			options = null;
			elements.Dispose();
			elements = null;
			entities.Dispose();
			entities = null;
			parameters.Dispose();
			parameters = null;
			units.Dispose();
			units = null;
			geometries2D.Dispose();
			geometries2D = null;
			geometries3D.Dispose();
			geometries3D = null;
			sketches2D.Dispose();
			sketches2D = null;
			sketches3D.Dispose();
			sketches3D = null;
			shapes.Dispose();
			shapes = null;
			operations.Dispose();
			operations = null;
			visualization3D.Dispose();
			visualization3D = null;
			families.Dispose();
			families = null;
			classifications.Dispose();
			classifications = null;
		}

		/// <summary>
		/// Notifies that the TopSolid process has exited.
		/// </summary>
		/// <param name="inSender">The source of the event.</param>
		/// <param name="inE">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void process_Exited(object inSender, EventArgs inE)
		{
			// Clearing the process makes IsConnected false for local connections.
			process = null;

			// Subscribers get null for both the sender and the arguments.
			Exited?.Invoke(null, null);
		}
	}
}
