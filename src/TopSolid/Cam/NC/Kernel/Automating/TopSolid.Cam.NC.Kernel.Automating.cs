using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// A structure containing information to identifying a parameter.
	/// </summary>
	[AvailableSinceVersion(7, 8, 0, 0)]
	[DebuggerDisplay("NC ParameterId Element={elementId.ElementId.DocumentId}/{elementId.ElementId.Id}  Name={name}")]
	[DataContract]
	[ComVisible(true)]
	public struct ParameterId : IEquatable<ParameterId>
	{
		/// <summary>
		/// Constructs a new parameter id.
		/// </summary>		
		public ParameterId(ElementExId inElementId, string inName)
		{
			// The name is stored as given; null is accepted and IsEmpty treats it the same as an
			// empty name.
			elementId = inElementId;
			name = inName;
		}
		
		/// <summary>
		/// Gets a representation of an empty id.
		/// </summary>
		public static readonly ParameterId Empty = new ParameterId(ElementExId.Empty, string.Empty);
		
		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public static bool operator == (ParameterId inParameterId1, ParameterId inParameterId2)
		{
			// Two ids are equal only when both the element and the name match, and names compare
			// by ordinal string equality, so "Depth" and "depth" are different parameters.
			return inParameterId1.elementId == inParameterId2.elementId && inParameterId1.name == inParameterId2.name;
		}
		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public static bool operator != (ParameterId inParameterId1, ParameterId inParameterId2)
		{
			return !(inParameterId1 == inParameterId2);
		}

		/// <summary>
		/// Gets the element id of the parameter.
		/// </summary>
		public ElementExId ElementId
		{get{return elementId;}}

		/// <summary>
		/// Gets the name of the parameter.
		/// </summary>
		public string Name
		{get{return name;}}
		
		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public bool IsEmpty
		{get{return string.IsNullOrEmpty(name);}}

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <param name="inObject">The object to compare with the current instance.</param>
		/// <returns>true if the inObject and the current instance are equal; otherwise,  false.</returns>
		public override bool Equals(object inObject)
		{
			// Boxed values of any other type, including null, compare unequal here instead of
			// throwing.
			return inObject is ParameterId && this == (ParameterId)inObject;
		}
		
		/// <summary>
		/// Gets the hash code for the current instance.
		/// </summary>
		/// <returns>The hash code for the current instance.</returns>
		public override int GetHashCode()
		{
			// A null name, which happens for a default(ParameterId) since that never runs the
			// constructor, contributes zero; Empty carries string.Empty and hashes without error.
			return elementId.GetHashCode()^(name != null ? name.GetHashCode() : 0);
		}
		
		/// <summary>
		/// Indicates whether the current instance is equal to another instance of the same type.
		/// </summary>
		/// <param name="other">An instance to compare with this instance</param>
		/// <returns>true if the current instance is equal to the other instance; otherwise, false.</returns>
		public bool Equals(ParameterId other)
		{return this == other;}

		/// <summary>
		/// Both fields are data members so the id survives the round trip to the service; renaming
		/// a field changes the wire contract.
		/// </summary>
		[DataMember]
		readonly private ElementExId elementId;
				
		[DataMember]
		readonly private string name;
	}	
}

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// A structure containing information on a tool path point.
	/// </summary>
	[AvailableSinceVersion(7, 8, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct PathPoint
	{
		/// <summary>
		/// Constructs a new PathPoint
		/// </summary>
		public PathPoint(TopSolid.Kernel.Automating.Point3D inPoint, TopSolid.Kernel.Automating.Vector3D inNormal, double inFeedrateFactor)
		{
			point = inPoint;
			normal = inNormal;
			feedrateFactor = inFeedrateFactor;
		}
		/// <summary>
		/// A representation of an empty structure
		/// </summary>
		public readonly static PathPoint Empty = new PathPoint(TopSolid.Kernel.Automating.Point3D.P0, TopSolid.Kernel.Automating.Vector3D.V0, Double.MaxValue);

		/// <summary>
		/// Gets the position of the point.
		/// </summary>
		public TopSolid.Kernel.Automating.Point3D Point
		{get{return point;}}
		
		/// <summary>
		/// Gets the normal at that point.
		/// </summary>
		public TopSolid.Kernel.Automating.Vector3D Normal
		{get{return normal;}}
		
		/// <summary>
		/// Gets the feedate factor at that point.
		/// </summary>
		public double FeedrateFactor
		{get{return feedrateFactor;}}
		
		/// <summary>
		/// Indicates whether the structure is empty.
		/// </summary>
		public bool IsEmpty
		{get{return point.CoincidesWith(Point3D.P0) && normal.X == 0 && normal.Y == 0 && normal.Z == 0 && Math.Abs(feedrateFactor - Double.MaxValue) < 1e-4;}}

		[DataMember]
		TopSolid.Kernel.Automating.Point3D point;
		
		[DataMember]
		readonly TopSolid.Kernel.Automating.Vector3D normal;
		
		[DataMember]
		readonly double feedrateFactor;
	}
}

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Represents a path to a WCF service proxy instance with its underlying channel.
	/// As long as the the channel is open, you are free to consume service methods.
	/// </summary>
	/// <typeparam name="TService">Type of the WCF service.</typeparam>
	[ComVisible(true)]
	public class HostChannel<TService> : IDisposable
	{		
		/// <summary>
		/// Creates a new instance of the HostChannel class.
		/// A named pipe is created to the WCF service using binding constraints like "TopSolid.Kernel.Automating.IDocuments".
		/// </summary>
		public HostChannel() 
		{
			System.ServiceModel.NetNamedPipeBinding pipeBinding = new System.ServiceModel.NetNamedPipeBinding();
			// Quotas are raised to Int32.MaxValue so that large string payloads and messages from
			// the service are not rejected by the default binding limits.
			pipeBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
			pipeBinding.MaxReceivedMessageSize = Int32.MaxValue;
			// The endpoint name is built from the full type name of the service contract, so
			// renaming or moving the interface changes the pipe it connects to.
			channelFactory = new System.ServiceModel.ChannelFactory<TService>(pipeBinding, new System.ServiceModel.EndpointAddress("net.pipe://localhost/TopSolidCam/Pipe."+typeof(TService).ToString()));
			// A fresh factory must still be in the Created state; any other state means
			// construction went wrong and no channel is attempted.
			if (channelFactory.State != System.ServiceModel.CommunicationState.Created)
			{
				throw new Exception("Unable to create Cam channel factory.");
			}
			
			// CreateChannel opens the factory, so its state is checked again straight afterwards
			// to confirm it reached Opened.
			service = channelFactory.CreateChannel();
			if (channelFactory.State != System.ServiceModel.CommunicationState.Opened)
			{
				// The proxy is cleared before throwing so a half-built instance never exposes a
				// channel from a factory that failed to open.
				service = default(TService);
				throw new Exception("Unable to create Cam channel.");
			}
			
			System.ServiceModel.IContextChannel channel = (System.ServiceModel.IContextChannel)service;
			// One-hour operation timeout, so long-running calls to the service are not cut off by
			// the default limit.
			channel.OperationTimeout = new TimeSpan(1,0,0);
		}
		
		/// <summary>
		/// Gets the channel factory used to open channels.
		/// </summary>
		public System.ServiceModel.ChannelFactory<TService> ChannelFactory
		{get{return channelFactory;}}
		
		/// <summary>		
		/// Gets a WCF service proxy instance.
		/// </summary>
		public TService Service
		{get{return service;}}
		
		/// <summary>
		/// Closes the channel
		/// </summary>
		public void Dispose()       
		{
			// Calling Dispose a second time does nothing, because the factory reference is cleared
			// after the first close.
			if (channelFactory != null) 
			{			
				// Closing the factory also closes the channel created from it, after which Service
				// is reset to its default. Close can throw if the channel has faulted; the factory
				// is then aborted and the fields are still reset.
				try
				{
					channelFactory.Close();
				}
				catch (System.ServiceModel.CommunicationException)
				{
					channelFactory.Abort();
				}
				catch (TimeoutException)
				{
					channelFactory.Abort();
				}
				channelFactory = null;
				service = default(TService);
			}
		}
				
		System.ServiceModel.ChannelFactory<TService> channelFactory = null;
		TService service = default(TService);
	}
}

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// A structure containing information to identifying an element.
	/// </summary>
	[DebuggerDisplay("NC ElementExId Element={elementId.DocumentId}/{elementId.id}")]
	[DataContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public struct ElementExId : IEquatable<ElementExId>
	{
		/// <summary>
		/// Constructs a new element id with for a created element.
		/// </summary>		
		public ElementExId(TopSolid.Kernel.Automating.ElementId inElementId)
		{
			// A created element carries no preparation id, so its Guid stays empty.
			elementId = inElementId;
			preparationId = Guid.Empty;
		}
		
		/// <summary>
		/// Constructs a new element id with for an element in preparation.
		/// </summary>		
		public ElementExId(Guid inId)
		{
			// An element in preparation carries no created element id; only one of the two parts
			// is set by either constructor.
			preparationId = inId;
			elementId = TopSolid.Kernel.Automating.ElementId.Empty;
		}
		
		/// <summary>
		/// Gets a representation of an empty id.
		/// </summary>
		public static readonly ElementExId Empty = new ElementExId(TopSolid.Kernel.Automating.ElementId.Empty);
		
		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public static bool operator == (ElementExId inParameterId1, ElementExId inParameterId2)
		{
			// Equality needs both parts to match, so a created id never equals a preparation id
			// even when one of them is empty.
			return inParameterId1.elementId == inParameterId2.elementId && inParameterId1.preparationId == inParameterId2.preparationId;
		}
		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public static bool operator != (ElementExId inParameterId1, ElementExId inParameterId2)
		{
			return !(inParameterId1 == inParameterId2);
		}

		/// <summary>
		/// Gets the element id of the created element.
		/// </summary>
		public TopSolid.Kernel.Automating.ElementId ElementId
		{get{return elementId;}}
		
		/// <summary>
		/// Gets the element id of the preparation element if relevant.
		/// </summary>
		public Guid Id
		{get{return preparationId;}}
		
		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public bool IsEmpty
		{get{return elementId.IsEmpty && preparationId == Guid.Empty;}}

		/// <summary>
		/// Indicates whether an element created.
		/// </summary>
		public bool IsCreated
		{get{return !ElementId.IsEmpty;}}

		/// <summary>
		/// Indicates whether an id empty or not.
		/// </summary>
		public bool IsPreparation
		{get{return this.Id != Guid.Empty;}}

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <param name="inObject">The object to compare with the current instance.</param>
		/// <returns>true if the inObject and the current instance are equal; otherwise,  false.</returns>
		public override bool Equals(object inObject)
		{
			return inObject is ElementExId && this == (ElementExId)inObject;
		}
		
		/// <summary>
		/// Gets the hash code for the current instance.
		/// </summary>
		/// <returns>The hash code for the current instance.</returns>
		public override int GetHashCode()
		{
			// XOR of the two part hashes; with the other part empty, an id hashes as its single
			// part combined with the empty part's hash.
			return elementId.GetHashCode()^Id.GetHashCode();
		}
		
		/// <summary>
		/// Indicates whether the current instance is equal to another instance of the same type.
		/// </summary>
		/// <param name="other">An instance to compare with this instance</param>
		/// <returns>true if the current instance is equal to the other instance; otherwise, false.</returns>
		public bool Equals(ElementExId other)
		{return this == other;}

		[DataMember]
		private readonly TopSolid.Kernel.Automating.ElementId elementId;
				
		[DataMember]
		private readonly Guid preparationId;		
	}
}

namespace TopSolid.Cam.NC.Kernel.Automating
{	
	/// <summary>
	/// Represents TopSolidCam as exposed by its services.
	/// </summary>
	[ComVisible(true)]
	public class TopSolidCamHostInstance
	{		
		TopSolid.Kernel.Automating.TopSolidHostInstance topSolidHostInstance;
		TopSolid.Kernel.Automating.Generic.HostChannel<IDocuments> documents = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IMachineTools> machines = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IPockets> pockets = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<INCFiles> ncFiles = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IOperations> operations = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IOrigins> origins = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IParameters> parameters = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IParts> parts = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<ISimulation> simulation = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IStaticOperations> staticOperations = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IToolPath> toolPath = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<ITools> tools = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IVerify> verify = null;
		TopSolid.Kernel.Automating.Generic.HostChannel<IWorldCoordinateSystems> worldCoordinateSystems = null;
				
		/// <summary>
		/// Constructs an instance of the host on TopSolid host.
		/// </summary>
		public TopSolidCamHostInstance(TopSolid.Kernel.Automating.TopSolidHostInstance inTopSolidHostInstance)
		{
			// Nothing connects here; every channel stays null until Connect runs.
			topSolidHostInstance = inTopSolidHostInstance;
		}
		
		/// <summary>
		/// Gets a boolean indicating whether the host is connected or not.
		/// </summary>
		public bool IsConnected
		{get{return documents != null;}}
		
		/// <summary>
		/// Gets an instance of the Documents service if accessible, otherwise Documents will be null.
		/// </summary>
		public IDocuments Documents
		{get{return documents != null ? documents.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Operations service if accessible, otherwise Operations will be null.
		/// </summary>
		public IOperations Operations
		{get{return operations != null ? operations.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the NCFiles service if accessible, otherwise NCFiles will be null.
		/// </summary>
		public INCFiles NCFiles
		{get{return ncFiles != null ? ncFiles.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Parameters service if accessible, otherwise Parameters will be null.
		/// </summary>
		public IParameters Parameters
		{get{return parameters != null ? parameters.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the ToolPath service if accessible, otherwise ToolPath will be null.
		/// </summary>
		public IToolPath ToolPath
		{get{return toolPath != null ? toolPath.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Tools service if accessible, otherwise Tools will be null.
		/// </summary>
		public ITools Tools
		{get{return tools != null ? tools.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the MachineTools service if accessible, otherwise MachineTools will be null.
		/// </summary>
		public IMachineTools Machines
		{get{return machines != null ? machines.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Pockets service if accessible, otherwise Pockets will be null.
		/// </summary>
		public IPockets Pockets
		{get{return pockets != null ? pockets.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Origins service if accessible, otherwise Origins will be null.
		/// </summary>
		public IOrigins Origins
		{get{return origins != null ? origins.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Parts service if accessible, otherwise Parts will be null.
		/// </summary>
		public IParts Parts
		{get{return parts != null ? parts.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Simulation service if accessible, otherwise Simulation will be null.
		/// </summary>
		public ISimulation Simulation
		{get{return simulation != null ? simulation.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the Verify service if accessible, otherwise Verify will be null.
		/// </summary>
		public IVerify Verify
		{get{return verify != null ? verify.Service : null;}}		

		/// <summary>
		/// Gets an instance of the StaticOperations service if accessible, otherwise StaticOperations will be null.
		/// </summary>
		public IStaticOperations StaticOperations
		{get{return staticOperations != null ? staticOperations.Service : null;}}
		
		/// <summary>
		/// Gets an instance of the WorldCoordinateSystems service if accessible, otherwise WorldCoordinateSystems will be null.
		/// </summary>
		public IWorldCoordinateSystems WorldCoordinateSystems
		{get{return worldCoordinateSystems != null ? worldCoordinateSystems.Service : null;}}
		
		/// <summary>
		/// Connect with TopSolid
		/// Not meant to be called directly
		/// </summary>
		public void Connect()
		{
			// Documents is created first; if a later channel throws, documents is already set, so
			// IsConnected reports true while some channels are still null.
			documents = new TopSolid.Kernel.Automating.Generic.HostChannel<IDocuments>(topSolidHostInstance);
			ncFiles = new TopSolid.Kernel.Automating.Generic.HostChannel<INCFiles>(topSolidHostInstance);
			operations = new TopSolid.Kernel.Automating.Generic.HostChannel<IOperations>(topSolidHostInstance);
			parameters = new TopSolid.Kernel.Automating.Generic.HostChannel<IParameters>(topSolidHostInstance);
			toolPath = new TopSolid.Kernel.Automating.Generic.HostChannel<IToolPath>(topSolidHostInstance);
			tools = new TopSolid.Kernel.Automating.Generic.HostChannel<ITools>(topSolidHostInstance);
			machines = new TopSolid.Kernel.Automating.Generic.HostChannel<IMachineTools>(topSolidHostInstance);
			pockets = new TopSolid.Kernel.Automating.Generic.HostChannel<IPockets>(topSolidHostInstance);
			origins = new TopSolid.Kernel.Automating.Generic.HostChannel<IOrigins>(topSolidHostInstance);
			worldCoordinateSystems = new TopSolid.Kernel.Automating.Generic.HostChannel<IWorldCoordinateSystems>(topSolidHostInstance);
			parts = new TopSolid.Kernel.Automating.Generic.HostChannel<IParts>(topSolidHostInstance);
			simulation = new TopSolid.Kernel.Automating.Generic.HostChannel<ISimulation>(topSolidHostInstance);
			verify = new TopSolid.Kernel.Automating.Generic.HostChannel<IVerify>(topSolidHostInstance);
			staticOperations = new TopSolid.Kernel.Automating.Generic.HostChannel<IStaticOperations>(topSolidHostInstance);
		}
			
		/// <summary>
		/// Disconnect from TopSolid
		/// </summary>
		public void Disconnect()
		{
			// Returns early when not connected, so calling Disconnect twice, or before Connect,
			// has no effect.
			if (!IsConnected)
			{
				return;
			}
			
			// Each channel is disposed before its field is cleared; an exception thrown here
			// leaves the remaining channels still open and assigned.
			documents.Dispose();
			documents = null;
			ncFiles.Dispose();
			ncFiles = null;
			operations.Dispose();
			operations = null;
			parameters.Dispose();
			parameters = null;
			toolPath.Dispose();
			toolPath = null;
			tools.Dispose();
			tools = null;
			machines.Dispose();
			machines = null;
			pockets.Dispose();
			pockets = null;
			origins.Dispose();
			origins = null;
			worldCoordinateSystems.Dispose();
			worldCoordinateSystems = null;
			parts.Dispose();
			parts = null;
			simulation.Dispose();
			simulation = null;
			verify.Dispose();
			verify = null;
			staticOperations.Dispose();
			staticOperations = null;
		}
	}
}

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Represents TopSolid as exposed by its services.
	/// </summary>
	[ComVisible(true)]
	public static class TopSolidCamHost
	{
		/// <summary>
		/// Constructs an instance of the host on TopSolid host.
		/// </summary>
		static TopSolidCamHost()
		{
			// The single shared instance is bound to the kernel host instance when the type is
			// first used, and every static member below forwards to it.
			hostInstance = new TopSolidCamHostInstance(TopSolidHost.HostInstance);
		}
		
		static TopSolidCamHostInstance hostInstance;

		/// <summary>
		/// Gets a boolean indicating whether the host is connected or not.
		/// </summary>
		public static bool IsConnected
		{get{return hostInstance.IsConnected;}}
		
		/// <summary>
		/// Gets an instance of the Documents service if accessible, otherwise Documents will be null.
		/// </summary>
		public static IDocuments Documents
		{get{return hostInstance.Documents;}}
		
		/// <summary>
		/// Gets an instance of the Operations service if accessible, otherwise Operations will be null.
		/// </summary>
		public static IOperations Operations
		{get{return hostInstance.Operations;}}
		
		/// <summary>
		/// Gets an instance of the NCFiles service if accessible, otherwise NCFiles will be null.
		/// </summary>
		public static INCFiles NCFiles
		{get{return hostInstance.NCFiles;}}
		
		/// <summary>
		/// Gets an instance of the Parameters service if accessible, otherwise Parameters will be null.
		/// </summary>
		public static IParameters Parameters
		{get{return hostInstance.Parameters;}}

		/// <summary>
		/// Gets an instance of the ToolPath service if accessible, otherwise ToolPath will be null.
		/// </summary>
		public static IToolPath ToolPath
		{get{return hostInstance.ToolPath;}}
		
		/// <summary>
		/// Gets an instance of the Tools service if accessible, otherwise Tools will be null.
		/// </summary>
		public static ITools Tools
		{get{return hostInstance.Tools;}}
		
		/// <summary>
		/// Gets an instance of the MachineTools service if accessible, otherwise MachineTools will be null.
		/// </summary>
		public static IMachineTools Machines
		{get{return hostInstance.Machines;}}
		
		/// <summary>
		/// Gets an instance of the Pockets service if accessible, otherwise Pockets will be null.
		/// </summary>
		public static IPockets Pockets
		{get{return hostInstance.Pockets;}}
		
		/// <summary>
		/// Gets an instance of the Origins service if accessible, otherwise Origins will be null.
		/// </summary>
		public static IOrigins Origins
		{get{return hostInstance.Origins;}}
		
		/// <summary>
		/// Gets an instance of the Parts service if accessible, otherwise Parts will be null.
		/// </summary>
		public static IParts Parts
		{get{return hostInstance.Parts;}}
		
		/// <summary>
		/// Gets an instance of the Simulation service if accessible, otherwise Simulation will be null.
		/// </summary>
		public static ISimulation Simulation
		{get{return hostInstance.Simulation;}}
		
		/// <summary>
		/// Gets an instance of the Verify service if accessible, otherwise Verify will be null.
		/// </summary>
		public static IVerify Verify
		{get{return hostInstance.Verify;}}
		
		/// <summary>
		/// Gets an instance of the StaticOperations service if accessible, otherwise StaticOperations will be null.
		/// </summary>
		public static IStaticOperations StaticOperations
		{get{return hostInstance.StaticOperations;}}
		
		/// <summary>
		/// Gets an instance of the WorldCoordinateSystems service if accessible, otherwise WorldCoordinateSystems will be null.
		/// </summary>
		public static IWorldCoordinateSystems WorldCoordinateSystems
		{get{return hostInstance.WorldCoordinateSystems;}}
		
		/// <summary>
		/// Connect with TopSolid
		/// Not meant to be called directly
		/// </summary>		
		public static void Connect()
		{
			// Calling this again while connected replaces the channels without disposing the
			// earlier ones.
			hostInstance.Connect();
		}
			
		/// <summary>
		/// Disconnect from TopSolid
		/// </summary>
		public static void Disconnect()
		{
			hostInstance.Disconnect();
		}
	}
}
