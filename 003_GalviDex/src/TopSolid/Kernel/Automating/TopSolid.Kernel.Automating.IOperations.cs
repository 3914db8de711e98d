/*
 * Declares queries and edits on a document's operation tree and stages, exposed as a WCF contract
 * and to COM. Operations are listed by DocumentId and walked through GetChildren or GetChild by
 * ElementId. They can be moved under another owner, and each carries its own modeling tolerances.
 * Stage getters each return one ElementId per document. The working stage and insertion operation
 * are set by passing only an operation id, and the insertion operation is reset by DocumentId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	[ServiceContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public interface IOperations
	{
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool IsOperation(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool IsActive(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<ElementId> GetOperations(DocumentId inDocumentId);

		/// <summary>
		/// GetChildren returns a list, while GetChild returns a single ElementId for the same
		/// input.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<ElementId> GetChildren(ElementId inElementId);

		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		ElementId GetChild(ElementId inElementId);

		/// <summary>
		/// Same argument shape as IEntities.MoveEntity: the element, the new owner and an Int32
		/// index.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 80)]
		void MoveOperation(ElementId inElementId, ElementId inOwnerId, Int32 inIndex);

		/// <summary>
		/// Per-operation tolerances keyed by ElementId. IOptions has a same-named pair keyed by
		/// DocumentId, and both put the linear value before the angular one.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void GetModelingTolerances(ElementId inElementId, out double outLinearTolerance, out double outAngularTolerance);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetModelingTolerances(ElementId inElementId, double inLinearTolerance, double inAngularTolerance);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetStages(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetInitialStage(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetFinalStage(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetModelingStage(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetDefinitionStage(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetWorkingStage(DocumentId inDocumentId);

		/// <summary>
		/// Takes only an operation id; the document is not passed, unlike GetWorkingStage.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetWorkingStage(ElementId inOperationId);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetInsertionOperation(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void SetInsertionOperation(ElementId inOperationId);

		/// <summary>
		/// Takes a DocumentId, whereas SetInsertionOperation takes an operation id.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void ResetInsertionOperation(DocumentId inDocumentId);
	}
}
