using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Interface for part elements.
	/// </summary>
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IParts
	{
		/// <summary>
		/// Is an element a part?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>True if <paramref name="inElementId"/> corresponds to a part.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		bool IsPart(ElementId inElementId);

		/// <summary>
		/// Gets all the parameters of a part.
		/// </summary>
		/// <param name="inElementId">The Id of the part element.</param>
		/// <returns>List of Id of parameters of given part.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ParameterId> GetParameters(ElementId inElementId);
	}
}
