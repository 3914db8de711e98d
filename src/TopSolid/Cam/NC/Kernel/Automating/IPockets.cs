using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Interface for pocket elements.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 10, 0, 0)]
	[ComVisible(true)]
	public interface IPockets
	{
		/// <summary>
		/// Does this element correspond to a pocket element?
		/// </summary>
		/// <param name="inElementId">The id of the element.</param>
		/// <returns>True if <paramref name="inElementId"/> corresponds to pocket element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		bool IsPocket(ElementId inElementId);

		/// <summary>
		/// Get tool placed in the specified pocket.
		/// </summary>
		/// <param name="inPocketId">Id of the pocket.</param>
		/// <returns>List of Id of tool placed in the pocket.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> GetTool(ElementId inPocketId);

		/// <summary>
		/// Set a tool in a pocket.
		/// </summary>
		/// <param name="inToolId">The Id of the tool.</param>
		/// <param name="inPocketId">The Id of the pocket.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetToolInPocket(ElementId inToolId, ElementId inPocketId);

		/// <summary>
		/// Load a tool in a pocket.
		/// </summary>
		/// <param name="inToolDocumentId">The Id of the tool document.</param>
		/// <param name="inPocketId">The Id of the pocket.</param>
		/// <returns>List of Id of new element loaded in pocket.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> LoadToolInPocket(DocumentId inToolDocumentId, ElementId inPocketId);
	}
}
