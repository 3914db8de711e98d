using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Implemented by Representations service.
	/// This service can be used to manage representations in designs (representations...).
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 7, 201, 100)]
	[ComVisible(true)]
	public interface IRepresentations
	{
		#region Representation element

		/// <summary>
		/// Find all the representations of the specified document.
		/// </summary>
		/// <param name="inDocumentId">The document to search.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		List<ElementId> GetRepresentations(DocumentId inDocumentId);

		/// <summary>
		/// Gets the current representation of the specified document.
		/// The returned element may be invalid if there is no current representation.
		/// </summary>
		/// <param name="inDocumentId">The document to search.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		ElementId GetCurrentRepresentation(DocumentId inDocumentId);

		/// <summary>
		/// Sets the current representation of the corresponding document.
		/// </summary>
		/// <param name="inElementId">The element of the representation.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetCurrentRepresentation(ElementId inElementId);

		/// <summary>
		/// Gets the detailed representation of the specified document.
		/// The returned element may be invalid if there is no detailed representation.
		/// The detailed representation is the main representation of the document, hence it is usually valid.
		/// </summary>
		/// <param name="inDocumentId">The document to search.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId GetDetailedRepresentation(DocumentId inDocumentId);

		/// <summary>
		/// Gets the design representation of the specified document.
		/// The returned element may be invalid if there is no design representation.
		/// The design representation is the primary representation of the document, hence it is usually valid.
		/// </summary>
		/// <param name="inDocumentId">The document to search.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		ElementId GetDesignRepresentation(DocumentId inDocumentId);

		/// <summary>
		/// Gets the simplified representation of the specified document.
		/// The returned element may be invalid if there is no simplified representation.
		/// </summary>
		/// <param name="inDocumentId">The document to search.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		ElementId GetSimplifiedRepresentation(DocumentId inDocumentId);

		/// <summary>
		/// Creates a new simplified representation that include all the elements currently displayed.
		/// If a simplified representation already exists, it is deactivated without being deleted.
		/// </summary>
		/// <param name="inDocumentId">The document where create the simplified representation.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		ElementId CreateSimplifiedRepresentation(DocumentId inDocumentId);

		/// <summary>
		/// Find all the representations constituents of the specified representation.
		/// </summary>
		/// <param name="inElementId">The representation.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		List<ElementId> GetRepresentationConstituents(ElementId inElementId);

		/// <summary>
		/// Adds the specified constituent to the specified representation.
		/// </summary>
		/// <param name="inElementId">The representation.</param>
		/// <param name="inConstituentId">The constituent to add.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		void AddRepresentationConstituent(ElementId inElementId, ElementId inConstituentId);

		/// <summary>
		/// Removes the specified constituent from the specified representation.
		/// </summary>
		/// <param name="inElementId">The representation.</param>
		/// <param name="inConstituentId">The constituent to remove.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		void RemoveRepresentationConstituent(ElementId inElementId, ElementId inConstituentId);

		#endregion
	}
}
