using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This interface provides API to modify document options.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [ComVisible(true)]
    [ServiceContract]
    public interface IOptions
    {
        /// <summary>
        /// Gets the visualization tolerances of geometries in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void GetVisualizationTolerances(DocumentId inDocumentId, out double outLinearTolerance, out double outAngularTolerance);

        /// <summary>
        /// Sets the visualization tolerances of geometries in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetVisualizationTolerances(DocumentId inDocumentId, double inLinearTolerance, double inAngularTolerance);

        /// <summary>
        /// Gets the modeling tolerances of geometries in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void GetModelingTolerances(DocumentId inDocumentId, out double outLinearTolerance, out double outAngularTolerance);

        /// <summary>
        /// Sets the modeling tolerances of geometries in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetModelingTolerances(DocumentId inDocumentId, double inLinearTolerance, double inAngularTolerance);
    }
}
