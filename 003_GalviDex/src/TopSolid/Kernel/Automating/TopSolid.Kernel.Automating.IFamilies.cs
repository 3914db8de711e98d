/*
 * Declares family-document queries and edits keyed by DocumentId, exposed as a WCF contract and to
 * COM. IsFamily, IsExplicit and IsDerived classify a document. GetBaseDocument and
 * GetGenericDocument follow its links to other documents. CreateDerivedDocument builds a new
 * document inside a PdmObjectId container from a document and a generic.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 7, 0, 0)]
	public interface IFamilies
	{
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0, 0)]
		bool IsFamily(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		bool IsExplicit(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		bool IsDerived(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		DocumentId GetBaseDocument(DocumentId inDocumentId);

		/// <summary>
		/// Codes are passed as a list of strings, the same type that GetCodes returns.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetInheritedCodes(DocumentId inDocumentId, List<string> inCodes);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		DocumentId GetGenericDocument(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 7, 0, 0)]
		[OperationContract]
		List<string> GetCodes(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		DocumentId CreateDerivedDocument(PdmObjectId inContainerId, DocumentId inDocumentId, DocumentId inGenericId);
	}
}
