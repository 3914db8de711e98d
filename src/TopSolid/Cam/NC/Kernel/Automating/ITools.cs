using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to retrieve cutting tools elements and properties.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface ITools
	{
		/// <summary>
		/// Is an element a tool?
		/// </summary>
		/// <param name="inElementId">Id of element to check.</param>
		/// <returns>Whether <paramref name="inElementId"/> has an underlying element of type ICutToolContext.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 192, 0)]
		bool IsTool(ElementId inElementId);

		/// <summary>
		/// Gets the pdm id of the underlying tool of the given element.
		/// </summary>
		/// <param name="inToolId">The id of a machine tool element of type ICutToolContext.</param>
		/// <returns>Pdm id of the underlying tool.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		PdmObjectId GetPdmId(ElementId inToolId);

		/// <summary>
		/// Gets all the parameters of an element.
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>List of Id of Parameters of given element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ParameterId> GetParameters(ElementId inElementId);
	}
}
