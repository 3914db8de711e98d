/*
 * Declares entity-level queries and edits on a document's elements, exposed both as a WCF service
 * contract and to COM. Elements are addressed by ElementId and documents by DocumentId. The list
 * queries GetPublishings, GetFunctions and GetClassifyings return ids that the single-element
 * members then accept. Creating members return the new ElementId, and editing members return void.
 * Each member carries an AvailableSinceVersion tag with four numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// ServiceContract makes the interface a WCF contract and ComVisible(true) exposes it to COM,
	/// so the same members are reachable through both channels.
	/// </summary>
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 6, 0, 0)]
	public interface IEntities
	{
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsEntity(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		bool IsFolder(ElementId inElementId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId CreateFolder(ElementId inElementId);

		/// <summary>
		/// Takes the element to move, an owner id and an Int32 index. IOperations.MoveOperation
		/// uses the same argument shape.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void MoveEntity(ElementId inElementId, ElementId inOwnerId, Int32 inIndex);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool IsOccurrence(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId GetOccurrenceSource(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId GetOccurrenceDefinition(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetPublishings(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetFunctions(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		DocumentId GetFunctionDefinition(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetFunctionPublishings(ElementId inElementId);

		/// <summary>
		/// The first DocumentId names the document and the second the function. The returned
		/// ElementId is the kind that GetFunctionOccurrenceName and SetFunctionOccurrenceName
		/// accept.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId ProvideFunction(DocumentId inDocumentId, DocumentId inFunctionId, string inOccurrenceName);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetFunctionOccurrenceName(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetFunctionOccurrenceName(ElementId inElementId, string inOccurrenceName);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 200)]
		bool IsBasifiable(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 200)]
		void Basify(ElementId inElementId);

		/// <summary>
		/// List form of Basify. IsBasifiable takes a single ElementId, so it can be asked per
		/// element before either call.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 200)]
		void BasifySeveral(List<ElementId> inElementIds);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> GetClassifyings(DocumentId inDocumentId);

		/// <summary>
		/// The class is passed as an ElementId. GetClassifyingClass reads it back from the returned
		/// element, and SetClassifyingClass replaces it.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId CreateClassifying(DocumentId inDocumentId, ElementId inClassId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetClassifyingClass(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetClassifyingClass(ElementId inElementId, ElementId inClassId);
	}
}
