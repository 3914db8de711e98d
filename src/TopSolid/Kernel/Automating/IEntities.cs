using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid
{
    namespace Kernel
    {
        namespace Automating
        {
            /// <summary>
            /// The base interface implemented by the elements belonging to a tree.
            /// </summary>
            [AvailableSinceVersion(7, 6, 0, 0)]
            [ServiceContract]
            [ComVisible(true)]
            public interface IEntities
            {
                /// <summary>
                /// Indicates whether an element is an entity.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                bool IsEntity(ElementId inElementId);

                /// <summary>
                /// Indicates whether an element is a folder.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                bool IsFolder(ElementId inElementId);

                /// <summary>
                /// Creates a folder owning a given element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId CreateFolder(ElementId inElementId);

                /// <summary>
                /// Moves an entity to another owner.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inOwnerId"></param>
                /// <param name="inIndex">-1 to insert it at the end.</param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                void MoveEntity(ElementId inElementId, ElementId inOwnerId, int inIndex);

                /// <summary>
                /// Indicates whether an element is an occurrence.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                bool IsOccurrence(ElementId inElementId);

                /// <summary>
                /// The element used as source for an occurrence.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetOccurrenceSource(ElementId inElementId);

                /// <summary>
                /// The element of a document to push to another document using the publish with anchors mechanism of TopSolid.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetOccurrenceDefinition(ElementId inElementId);

                /// <summary>
                /// All the publishings of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                List<ElementId> GetPublishings(DocumentId inDocumentId);

                /// <summary>
                /// All the functions of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                List<ElementId> GetFunctions(DocumentId inDocumentId);

                /// <summary>
                /// The document used as definition of a function. This document will remain open in the process as long as the function exists.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                DocumentId GetFunctionDefinition(ElementId inElementId);

                /// <summary>
                /// All the publishings of a function.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                List<ElementId> GetFunctionPublishings(ElementId inElementId);

                /// <summary>
                /// Provides a new occurrence of a function in a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inFunctionId"></param>
                /// <param name="inOccurrenceName"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                ElementId ProvideFunction(DocumentId inDocumentId, DocumentId inFunctionId, string inOccurrenceName);

                /// <summary>
                /// The name of the occurrence used to provide a function.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                string GetFunctionOccurrenceName(ElementId inElementId);

                /// <summary>
                /// Changes the name of the occurrence used to provide a function.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inOccurrenceName"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetFunctionOccurrenceName(ElementId inElementId, string inOccurrenceName);

                /// <summary>
                /// Indicates whether an element can be basified.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 201, 200)]
                [OperationContract]
                bool IsBasifiable(ElementId inElementId);

                /// <summary>
                /// Basifies an element.
                /// </summary>
                /// <param name="inElementId"></param>
                [AvailableSinceVersion(7, 7, 201, 200)]
                [OperationContract]
                void Basify(ElementId inElementId);

                /// <summary>
                /// Basifies several elements.
                /// </summary>
                /// <param name="inElementIds"></param>
                [AvailableSinceVersion(7, 7, 201, 200)]
                [OperationContract]
                void BasifySeveral(List<ElementId> inElementIds);

                /// <summary>
                /// All the classifyings of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                List<ElementId> GetClassifyings(DocumentId inDocumentId);

                /// <summary>
                /// Creates a classifying.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inClassId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId CreateClassifying(DocumentId inDocumentId, ElementId inClassId);

                /// <summary>
                /// The class of a classifying.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId GetClassifyingClass(ElementId inElementId);

                /// <summary>
                /// Changes the class of a classifying.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inClassId"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 10, 0, 0)]
                void SetClassifyingClass(ElementId inElementId, ElementId inClassId);
            }
        }
    }
}
