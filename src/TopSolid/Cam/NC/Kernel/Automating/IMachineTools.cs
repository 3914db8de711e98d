using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

#pragma warning disable 618

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Interface for machine tool elements in the api.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IMachineTools
	{
		/// <summary>
		/// Is this element a machine tool?
		/// </summary>
		/// <param name="inElementId">The id of the element.</param>
		/// <returns>True if the element is a machine tool.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsMachineTool(ElementId inElementId);

		/// <summary>
		/// Gets all the parameters of specified machine tool.
		/// </summary>
		/// <param name="inElementId">The id of the element.</param>
		/// <returns>List of Id of parameters for given machine tool.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ParameterId> GetParameters(ElementId inElementId);

		/// <summary>
		/// Gets the list of tool holders in a machine.
		/// </summary>
		/// <param name="inMachineId">Id of the machine.</param>
		/// <returns>List of Id of tool holders belonging to a machine.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetToolHolders(ElementId inMachineId);

		/// <summary>
		/// Get magazines in machine.
		/// </summary>
		/// <param name="inMachineId">Machine Id.</param>
		/// <returns>List ids of magazines in machine.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> GetMagazines(ElementId inMachineId);

		/// <summary>
		/// Get pockets in machine.
		/// </summary>
		/// <param name="inMachineElementId">Machine id.</param>
		/// <returns>List of ids of pockets in machine.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> GetPockets(ElementId inMachineElementId);

		/// <summary>
		/// Gets the list of part holders in a machine.
		/// </summary>
		/// <param name="inMachineId">The Id of the machine.</param>
		/// <returns>Gets an list of the Part holder.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetPartHolders(ElementId inMachineId);

		/// <summary>
		/// Returns the body rigid group associated with this machine tool.
		/// </summary>
		/// <param name="inMachineId">The Id of the machine.</param>
		/// <returns>Returns the id of the body rigid group element</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetBodyRigidGroup(ElementId inMachineId);
	}
}
