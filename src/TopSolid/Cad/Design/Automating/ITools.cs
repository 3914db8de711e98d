using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Implemented by Tools service.
	/// This service can be used to manage tools in designs.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public interface ITools
	{
		/// <summary>
		/// Returns True if the specified document is a Tool, and False otherwise.
		/// </summary>
		/// <param name="inDocumentId">A document identifier.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsTool(DocumentId inDocumentId);
	}
}
