using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to retrieve the tool path elements of a client.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IToolPath
	{
		/// <summary>
		/// Initializes the tool path information of an element and returns the list of unit systems to use for future calls involving
		/// units-dependent data.
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>List of unit systems to use.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<string> StartToolPath(ElementId inElementId);

		/// <summary>
		/// Gets the next tool path item of the element.
		/// </summary>
		/// <param name="inElementId">The Id of the element.</param>
		/// <returns>The list of points depending on the goal in this given point. The parameter key is the parameter that handles
		/// this operation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		Dictionary<string, object> NextToolPathItem(ElementId inElementId);

		/// <summary>
		/// Ends the tool path calculations of the element.
		/// </summary>
		/// <param name="inElementId">The Id of the element.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void EndToolPath(ElementId inElementId);
	}
}
