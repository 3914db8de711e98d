/*
 * Declares document-level tolerance settings exposed as a WCF contract and to COM. Visualization
 * and modeling tolerances are each read through two out doubles and written through two in
 * doubles, linear first and angular second, keyed by DocumentId.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 8, 0, 0)]
	public interface IOptions
	{
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void GetVisualizationTolerances(DocumentId inDocumentId, out double outLinearTolerance, out double outAngularTolerance);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void SetVisualizationTolerances(DocumentId inDocumentId, double inLinearTolerance, double inAngularTolerance);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void GetModelingTolerances(DocumentId inDocumentId, out double outLinearTolerance, out double outAngularTolerance);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void SetModelingTolerances(DocumentId inDocumentId, double inLinearTolerance, double inAngularTolerance);
	}
}
