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
            /// The interface implemented by elements providing 2D geometric primitives (points, axes and frames).
            /// </summary>
            [AvailableSinceVersion(7, 6, 0, 0)]
            [ServiceContract]
            [ComVisible(true)]
            public interface IGeometries2D
            {
                /// <summary>
                /// Transformation of an element, expressed in the frame of its document.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Transform2D GetOccurrenceSourceTransform(ElementId inElementId);

                /// <summary>
                /// Transformation of element's document, with respect to the frame of the link document.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Transform2D GetOccurrenceDefinitionTransform(ElementId inElementId);

                /// <summary>
                /// The type of a geometry (point, axis, or frame).
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                GeometryType GetGeometryType(ElementId inElementId);

                /// <summary>
                /// All the points of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                List<ElementId> GetPoints(DocumentId inDocumentId);

                /// <summary>
                /// The "Points" folder of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId GetPointsFolder(DocumentId inDocumentId);

                /// <summary>
                /// The origin absolute point of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 201, 100)]
                [OperationContract]
                ElementId GetAbsoluteOriginPoint(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Point2D GetPointGeometry(ElementId inElementId);

                /// <summary>
                /// Changes the geometry of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                void SetPointGeometry(ElementId inElementId, Point2D inGeometry);

                /// <summary>
                /// Creates a point.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId CreatePoint(DocumentId inDocumentId, Point2D inGeometry);

                /// <summary>
                /// Publishes a point (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                ElementId PublishPoint(DocumentId inDocumentId, string inDescription, SmartPoint2D inDefinition);

                /// <summary>
                /// Changes the smart definition of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetPointPublishingDefinition(ElementId inElementId, SmartPoint2D inDefinition);

                /// <summary>
                /// The smart definition of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                SmartPoint2D GetPointPublishingDefinition(ElementId inElementId);

                /// <summary>
                /// All the axes of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                List<ElementId> GetAxes(DocumentId inDocumentId);

                /// <summary>
                /// The "Axes" folder of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId GetAxesFolder(DocumentId inDocumentId);

                /// <summary>
                /// The absolute X-axis of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 201, 100)]
                [OperationContract]
                ElementId GetAbsoluteXAxis(DocumentId inDocumentId);

                /// <summary>
                /// The absolute Y-axis of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 7, 201, 100)]
                ElementId GetAbsoluteYAxis(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Axis2D GetAxisGeometry(ElementId inElementId);

                /// <summary>
                /// The geometry and extent of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="outXMin"></param>
                /// <param name="outXMax"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 7, 201, 100)]
                Axis2D GetAxisGeometryWithExtent(ElementId inElementId, out double outXMin, out double outXMax);

                /// <summary>
                /// Changes the geometry an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetAxisGeometry(ElementId inElementId, Axis2D inGeometry);

                /// <summary>
                /// Changes the geometry and extent an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                /// <param name="inXMin"></param>
                /// <param name="inXMax"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 7, 201, 100)]
                void SetAxisGeometryWithExtent(ElementId inElementId, Axis2D inGeometry, double inXMin, double inXMax);

                /// <summary>
                /// Creates an axis.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId CreateAxis(DocumentId inDocumentId, Axis2D inGeometry);

                /// <summary>
                /// Creates an axis with an extent.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <param name="inXMin"></param>
                /// <param name="inXMax"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 7, 201, 100)]
                ElementId CreateAxisWithExtent(DocumentId inDocumentId, Axis2D inGeometry, double inXMin, double inXMax);

                /// <summary>
                /// Publishes an axis (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                ElementId PublishAxis(DocumentId inDocumentId, string inDescription, SmartAxis2D inDefinition);

                /// <summary>
                /// Changes the smart definition of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetAxisPublishingDefinition(ElementId inElementId, SmartAxis2D inDefinition);

                /// <summary>
                /// The smart definition of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                SmartAxis2D GetAxisPublishingDefinition(ElementId inElementId);

                /// <summary>
                /// All the frames of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                List<ElementId> GetFrames(DocumentId inDocumentId);

                /// <summary>
                /// The "Frames" folder of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId GetFramesFolder(DocumentId inDocumentId);

                /// <summary>
                /// The absolute frame of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 7, 201, 100)]
                ElementId GetAbsoluteFrame(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Frame2D GetFrameGeometry(ElementId inElementId);

                /// <summary>
                /// Changes the geometry of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetFrameGeometry(ElementId inElementId, Frame2D inGeometry);

                /// <summary>
                /// Creates a frame.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId CreateFrame(DocumentId inDocumentId, Frame2D inGeometry);

                /// <summary>
                /// Publishes a frame (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                ElementId PublishFrame(DocumentId inDocumentId, string inDescription, SmartFrame2D inDefinition);

                /// <summary>
                /// Changes the smart definition of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetFramePublishingDefinition(ElementId inElementId, SmartFrame2D inDefinition);

                /// <summary>
                /// The smart definition of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                SmartFrame2D GetFramePublishingDefinition(ElementId inElementId);
            }
        }
    }
}
