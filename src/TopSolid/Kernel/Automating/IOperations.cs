using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Service providing the operation related API.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    [ServiceContract]
    public interface IOperations
    {
        /// <summary>
        /// Indicates whether the supposed operation is really an operation.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        bool IsOperation(ElementId inElementId);

        /// <summary>
        /// Indicates whether the operation is active.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        bool IsActive(ElementId inElementId);

        /// <summary>
        /// Gets the element identifiers of the operations defined in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        List<ElementId> GetOperations(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifiers of an operation's children.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        List<ElementId> GetChildren(ElementId inElementId);

        /// <summary>
        /// Gets the element identifier of an operation's child.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetChild(ElementId inElementId);

        /// <summary>
        /// Moves an operation.
        /// </summary>
        [AvailableSinceVersion(7, 7, 201, 80)]
        [OperationContract]
        void MoveOperation(ElementId inElementId, ElementId inOwnerId, int inIndex);

        /// <summary>
        /// Gets the modeling tolerances of a geometry.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void GetModelingTolerances(ElementId inElementId, out double outLinearTolerance, out double outAngularTolerance);

        /// <summary>
        /// Sets the modeling tolerances of a geometry.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetModelingTolerances(ElementId inElementId, double inLinearTolerance, double inAngularTolerance);

        /// <summary>
        /// Gets the identifiers of the stage operations in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        List<ElementId> GetStages(DocumentId inDocumentId);

        /// <summary>
        /// Gets the the element identifier of the initial stage.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId GetInitialStage(DocumentId inDocumentId);

        /// <summary>
        /// Gets the the element identifier of the final stage.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId GetFinalStage(DocumentId inDocumentId);

        /// <summary>
        /// Gets the current modeling stage.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId GetModelingStage(DocumentId inDocumentId);

        /// <summary>
        /// Gets the current definition stage.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId GetDefinitionStage(DocumentId inDocumentId);

        /// <summary>
        /// Gets the current working stage.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId GetWorkingStage(DocumentId inDocumentId);

        /// <summary>
        /// Sets the working stage operation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetWorkingStage(ElementId inOperationId);

        /// <summary>
        /// Gets the current insertion operation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId GetInsertionOperation(DocumentId inDocumentId);

        /// <summary>
        /// Sets the insertion operation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetInsertionOperation(ElementId inOperationId);

        /// <summary>
        /// Resets the insertion operation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void ResetInsertionOperation(DocumentId inDocumentId);
    }
}
