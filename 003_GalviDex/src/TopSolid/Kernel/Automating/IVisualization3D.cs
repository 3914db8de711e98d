using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Commands allowing the management of the 3D viewers.
    /// <para>Several 3D viewers containing 3D scenes maybe be associated to a same document. At least one viewer is associated to each document.</para>
    /// <para>Each 3D viewer is identified by a unique identifier. To be able to obtain a 3D image of a part from a procedure, a viewer must be displayed on screen.</para>
    /// </summary>
    [ServiceContract, AvailableSinceVersion(7, 7, 0, 0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IVisualization3D
    {
        /// <summary>
        /// Since every document has at least one viewer, this count is expected to be one or more.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        int GetViewCount(DocumentId inDocumentId);

        /// <summary>
        /// Gets the list of the 3D viewers associated to a document.
        /// </summary>
        /// <param name="inDocumentId">Identifier of the document</param>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        List<int> GetViews(DocumentId inDocumentId);

        /// <summary>
        /// Returns the identifier of the viewer currently active for the document, comparable with
        /// the values from GetViews.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        int GetActiveView(DocumentId inDocumentId);

        /// <summary>
        /// The view identifier should be one of the values returned by GetViews for the same
        /// document.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void SetActiveView(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Gets current position and orientation of a viewer camera.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void GetViewCamera(DocumentId inDocumentId, int inViewId, out Point3D outEyePosition, out Direction3D outLookAtDirection, out Direction3D outUpDirection, out double outFieldAngle, out double outFieldRadius);

        /// <summary>
        /// Takes the same five values that GetViewCamera returns, in the same order, so a camera
        /// read from one viewer can be written back to it or copied to another viewer of the
        /// document.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void SetViewCamera(DocumentId inDocumentId, int inViewId, Point3D inEyePosition, Direction3D inLookAtDirection, Direction3D inUpDirection, double inFieldAngle, double inFieldRadius);

        /// <summary>
        /// The viewer area comes back as integer bounds, a minimum and a maximum on each axis, so
        /// width is outXMax minus outXMin.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void GetViewRectangle(DocumentId inDocumentId, int inViewId, out int outXMin, out int outXMax, out int outYMin, out int outYMax);

        /// <summary>
        /// Targets a single viewer, identified by its document and view identifier.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void ZoomToFitView(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Gets the render mode used by the 3D viewer
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        RenderMode GetViewRenderMode(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Sets the render mode of the 3D viewer
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void SetViewRenderMode(DocumentId inDocumentId, int inViewId, RenderMode inRenderMode);

        /// <summary>
        /// Redraws the 3D viewer
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void RedrawView(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Returns the camera elements of the document; each can be passed to GetCameraDefinition.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        List<ElementId> GetCameras(DocumentId inDocumentId);

        /// <summary>
        /// Each of the following methods returns the element of one of the document's standard
        /// cameras.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetBackCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetBottomCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetConicalCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetFrontCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetIsometricCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetLeftCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetPerspectiveCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetRightCamera(DocumentId inDocumentId);

        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetTopCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the same five values as GetViewCamera, but for a camera element rather than a
        /// viewer, so its outputs can be passed straight to SetViewCamera to apply a stored camera
        /// to a viewer.
        /// </summary>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        void GetCameraDefinition(ElementId inElementId, out Point3D outEyePosition, out Direction3D outLookAtDirection, out Direction3D outUpDirection, out double outFieldAngle, out double outFieldRadius);
    }
}
