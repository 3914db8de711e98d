using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Allows the visualization management in the 3D.
    /// </summary>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [ServiceContract]
    [ComVisible(true)]
    public interface IVisualization3D
    {
        /// <summary>
        /// Returns the number of view of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The number of views. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        int GetViewCount(DocumentId inDocumentId);

        /// <summary>
        /// Returns all views from the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The views. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        List<int> GetViews(DocumentId inDocumentId);

        /// <summary>
        /// Returns the active view of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The active view identifier. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        int GetActiveView(DocumentId inDocumentId);

        /// <summary>
        /// Sets the active view of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier which becomes active. </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void SetActiveView(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Returns the current position of the specified camera.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        /// <param name="outEyePosition"> The eye position. </param>
        /// <param name="outLookAtDirection"> The look at direction. </param>
        /// <param name="outUpDirection"> The up direction. </param>
        /// <param name="outFieldAngle"> The field angle (in degrees between 0 and 180). </param>
        /// <param name="outFieldRadius"> The field radius (for parallel camera). </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void GetViewCamera(DocumentId inDocumentId, int inViewId, out Point3D outEyePosition,
            out Direction3D outLookAtDirection, out Direction3D outUpDirection, out double outFieldAngle,
            out double outFieldRadius);

        /// <summary>
        /// Sets the current position of the specified view.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        /// <param name="inEyePosition"> The eye position. </param>
        /// <param name="inLookAtDirection"> The look at direction. </param>
        /// <param name="inUpDirection"> The up direction. </param>
        /// <param name="inFieldAngle"> The field angle (in degrees between 0 and 180). </param>
        /// <param name="inFieldRadius"> The field radius (for parallel view). </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void SetViewCamera(DocumentId inDocumentId, int inViewId, Point3D inEyePosition, Direction3D inLookAtDirection,
            Direction3D inUpDirection, double inFieldAngle, double inFieldRadius);

        /// <summary>
        /// Returns the limits of the rectangle representing the specified view.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        /// <param name="outXMin"> The left abscissa coordinate. </param>
        /// <param name="outXMax"> The right abscissa coordinate. </param>
        /// <param name="outYMin"> The down ordinate coordinate. </param>
        /// <param name="outYMax"> The up ordinate coordinate. </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void GetViewRectangle(DocumentId inDocumentId, int inViewId, out int outXMin, out int outXMax, out int outYMin,
            out int outYMax);

        /// <summary>
        /// Makes the widest frame that fits with all objects in the specified view.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void ZoomToFitView(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Returns the render mode of the specified view.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        /// <returns> The render mode. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        RenderMode GetViewRenderMode(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Sets the render mode of the specified view.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        /// <param name="inRenderMode"> The render mode. </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void SetViewRenderMode(DocumentId inDocumentId, int inViewId, RenderMode inRenderMode);

        /// <summary>
        /// Updates the display of the specified view, if necessary.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <param name="inViewId"> The view identifier. </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void RedrawView(DocumentId inDocumentId, int inViewId);

        /// <summary>
        /// Returns all cameras of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The cameras. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        List<ElementId> GetCameras(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'back' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetBackCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'bottom' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetBottomCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'conical' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetConicalCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'front' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetFrontCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'isometric' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetIsometricCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'left' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetLeftCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'perspective' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetPerspectiveCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'right' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetRightCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the camera 'top' of the specified document.
        /// </summary>
        /// <param name="inDocumentId"> The document. </param>
        /// <returns> The camera. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        ElementId GetTopCamera(DocumentId inDocumentId);

        /// <summary>
        /// Returns the given camera definition.
        /// </summary>
        /// <param name="inElementId"> The camera. </param>
        /// <param name="outEyePosition"> The eye position. </param>
        /// <param name="outLookAtDirection"> The look at direction. </param>
        /// <param name="outUpDirection"> The up finite direction. </param>
        /// <param name="outFieldAngle"> The field angle (in degrees between 0 and 180). </param>
        /// <param name="outFieldRadius"> The field radius (for parallel camera). </param>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        void GetCameraDefinition(ElementId inElementId, out Point3D outEyePosition, out Direction3D outLookAtDirection,
            out Direction3D outUpDirection, out double outFieldAngle, out double outFieldRadius);
    }
}
