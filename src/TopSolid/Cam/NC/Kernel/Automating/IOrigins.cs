using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Interface for origin elements.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IOrigins
	{
		/// <summary>
		/// Is an element an origin?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>True if <paramref name="inElementId"/> corresponds to an origin.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsOrigin(ElementId inElementId);

		/// <summary>
		/// Creates an origin element and returns its id.
		/// </summary>
		/// <param name="inDocumentId">The Id of the document.</param>
		/// <param name="inDescription">The description of the origin element.</param>
		/// <param name="inFrameId">The coordinate system Id associated with the origin.</param>
		/// <param name="inAutoPos">If the frame id corresponds to a WCS, should the origin update its position from the WCS.</param>
		/// <param name="inRigidGroupId">The Id of the rigid group to link.</param>
		/// <param name="inPartId">The id of the part to link.</param>
		/// <param name="inType">The type of origin.</param>
		/// <returns>The element id of the created origin.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId CreateOrigin(DocumentId inDocumentId, SmartText inDescription, ElementId inFrameId,
			SmartBoolean inAutoPos, ElementId inRigidGroupId, ElementId inPartId, SmartText inType);
	}
}
