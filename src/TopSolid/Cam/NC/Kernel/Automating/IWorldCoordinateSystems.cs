using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Service for creating world coordinate systems.
	/// </summary>
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IWorldCoordinateSystems
	{
		/// <summary>
		/// Returns if an element is a WorldCoordinateSystem.
		/// </summary>
		/// <param name="inElementId">Source.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		bool IsWorldCoordinateSystem(ElementId inElementId);
		/// <summary>
		/// Gets the <see cref="ParameterId">Parameters</see> available for the <see cref="WorldCoordinateSystem"/>.
		/// Hole the cost of this function is high since for each parameter we have to check if the parameter is applicable.
		/// </summary>
		/// <param name="inElementId">The <see cref="WorldCoordinateSystem">WorldCoordinateSystem</see> we want to ge teh list for.</param>
		/// <returns>List of <see cref="ParameterId">Parameters</see> the function can use.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		List<ParameterId> GetParameters(ElementId inElementId);
		/// <summary>
		/// Create a WorldCoordinateSystem contained in the given document.
		/// </summary>
		/// <param name="inDocumentId">Owner document.</param>
		/// <param name="inFrameId">The frame element.</param>
		/// <param name="inPartId">The part element.</param>
		/// <param name="inToolHolderId">The toolholder element.</param>
		/// <param name="inOriginId">The origin element.</param>
		/// /// <param name="inInclinedPlanesMatrixUsed">A boolean representing the state (true = active, false = passive) of the element.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId CreateWorldCoordinateSystem(DocumentId inDocumentId, ElementId inFrameId, ElementId inPartId, ElementId inToolHolderId, ElementId inOriginId, SmartBoolean inInclinedPlanesMatrixUsed);
	}
}
