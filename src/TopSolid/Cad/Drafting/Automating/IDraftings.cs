using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Drafting.Automating
{
	/// <summary>
	/// Implemented by Draftings service.
	/// This service can be used to manage drafting documents.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public interface IDraftings
	{
		/// <summary>
		/// Returns True if the specified document is a Drafting, and False otherwise.
		/// </summary>
		/// <param name="inDocumentId">A document identifier.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsDrafting(DocumentId inDocumentId);
	}
}
