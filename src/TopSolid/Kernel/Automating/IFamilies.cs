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
            /// The interface implemented by the classifying element to travel the family tree.
            /// </summary>
            [AvailableSinceVersion(7, 7, 0, 0)]
            [ServiceContract]
            [ComVisible(true)]
            public interface IFamilies
            {
                /// <summary>
                /// Indicates whether a document is a family.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 0, 0)]
                [OperationContract]
                bool IsFamily(DocumentId inDocumentId);

                /// <summary>
                /// Indicates whether a document is an explicit document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                bool IsExplicit(DocumentId inDocumentId);

                /// <summary>
                /// Indicates whether a document is an derived document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                bool IsDerived(DocumentId inDocumentId);

                /// <summary>
                /// The base document of a derived document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                DocumentId GetBaseDocument(DocumentId inDocumentId);

                /// <summary>
                /// Changes the codes inherited by a derived document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inCodes"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 10, 0, 0)]
                void SetInheritedCodes(DocumentId inDocumentId, List<string> inCodes);

                /// <summary>
                /// The generic document of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                DocumentId GetGenericDocument(DocumentId inDocumentId);

                /// <summary>
                /// The codes of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 0, 0)]
                [OperationContract]
                List<string> GetCodes(DocumentId inDocumentId);

                /// <summary>
                /// Creates a document derived from a base and a generic.
                /// </summary>
                /// <param name="inContainerId"></param>
                /// <param name="inDocumentId"></param>
                /// <param name="inGenericId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                DocumentId CreateDerivedDocument(PdmObjectId inContainerId, DocumentId inDocumentId, DocumentId inGenericId);
            }
        }
    }
}
