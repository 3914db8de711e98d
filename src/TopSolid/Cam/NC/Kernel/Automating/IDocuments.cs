using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

#pragma warning disable 618

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to retrieve document elements and properties.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IDocuments
	{
		/// <summary>
		/// Is a document a CAM document?
		/// </summary>
		/// <param name="inDocumentId">The Id of a document.</param>
		/// <returns>True if document is a CAM document.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsCam(DocumentId inDocumentId);

		/// <summary>
		/// Returns the list of parts elements of a document.
		/// </summary>
		/// <param name="inDocumentId">The Id of a document.</param>
		/// <returns>List of Id of element parts with a given document Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetParts(DocumentId inDocumentId);

		/// <summary>
		/// Returns the list of tool elements of a CAM document.
		/// </summary>
		/// <param name="inDocumentId">Id of document to get the tools.</param>
		/// <param name="inUsed">Whether to get the tools that are used as a tool element in the tree.</param>
		/// <returns>List of ids of tools in given document.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetTools(DocumentId inDocumentId, bool inUsed);

		/// <summary>
		/// Returns the list of WCS elements of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of a document to get World Coordinate System.</param>
		/// <returns>List of ids of World Coordinate System elements of given document.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetWCSs(DocumentId inDocumentId);

		/// <summary>
		/// Returns the machine element of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of a document to get machine.</param>
		/// <returns>Id of machine elements of given document.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetMachine(DocumentId inDocumentId);
	}
}
