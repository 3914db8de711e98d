using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Service for handling events for the documents.
	/// </summary>
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IDocumentsEvents
	{

		/// <summary>
		/// Occurs when the edition process of the document starts.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[OperationContract(IsOneWay = true)]
		[AvailableSinceVersion(7, 8, 0, 0)]

		void OnDocumentEditingStarted(DocumentId inDocumentId);

		/// <summary>
		/// Occurs when the edition process of the document ends.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[OperationContract(IsOneWay = true)]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void OnDocumentEditingEnded(DocumentId inDocumentId);
	}
}
