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
            /// The interface implemented by elements providing 3D geometric primitives (points, axes, planes, and frames).
            /// </summary>
            [AvailableSinceVersion(7, 6, 0, 0)]
            [ServiceContract]
            [ComVisible(true)]
            public interface IGeometries3D
            {
                /// <summary>
                /// Transformation of an element, expressed in the frame of its document.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Transform3D GetOccurrenceSourceTransform(ElementId inElementId);

                /// <summary>
                /// Transformation of element's document, with respect to the frame of the link document.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                Transform3D GetOccurrenceDefinitionTransform(ElementId inElementId);

                /// <summary>
                /// The type of a geometry (point, axis, plane or frame).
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
                /// The origin point absolute of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetAbsoluteOriginPoint(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                Point3D GetPointGeometry(ElementId inElementId);

                /// <summary>
                /// Changes the geometry of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetPointGeometry(ElementId inElementId, Point3D inGeometry);

                /// <summary>
                /// Creates a point.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                ElementId CreatePoint(DocumentId inDocumentId, Point3D inGeometry);

                /// <summary>
                /// Creates an offset point.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inOrigin"></param>
                /// <param name="inDirection"></param>
                /// <param name="inDistance"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId CreateOffsetPoint(DocumentId inDocumentId, SmartPoint3D inOrigin, SmartDirection3D inDirection, SmartReal inDistance);

                /// <summary>
                /// Changes the creation definition of an offset point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inOrigin"></param>
                /// <param name="inDirection"></param>
                /// <param name="inDistance"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetOffsetPointCreation(ElementId inElementId, SmartPoint3D inOrigin, SmartDirection3D inDirection, SmartReal inDistance);

                /// <summary>
                /// The creation definition of an offset point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="outOrigin"></param>
                /// <param name="outDirection"></param>
                /// <param name="outDistance"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                void GetOffsetPointCreation(ElementId inElementId, out SmartPoint3D outOrigin, out SmartDirection3D outDirection, out SmartReal outDistance);

                /// <summary>
                /// Publishes a point (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                ElementId PublishPoint(DocumentId inDocumentId, string inDescription, SmartPoint3D inDefinition);

                /// <summary>
                /// Changes the smart definition of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetPointPublishingDefinition(ElementId inElementId, SmartPoint3D inDefinition);

                /// <summary>
                /// The smart definition of a point.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                SmartPoint3D GetPointPublishingDefinition(ElementId inElementId);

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
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetAbsoluteXAxis(DocumentId inDocumentId);

                /// <summary>
                /// The absolute Y-axis of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetAbsoluteYAxis(DocumentId inDocumentId);

                /// <summary>
                /// The absolute Z-axis of a document
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                ElementId GetAbsoluteZAxis(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Axis3D GetAxisGeometry(ElementId inElementId);

                /// <summary>
                /// The geometry and extent of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="outXMin"></param>
                /// <param name="outXMax"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                Axis3D GetAxisGeometryWithExtent(ElementId inElementId, out double outXMin, out double outXMax);

                /// <summary>
                /// Changes the geometry an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetAxisGeometry(ElementId inElementId, Axis3D inGeometry);

                /// <summary>
                /// Changes the geometry and extent an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                /// <param name="inXMin"></param>
                /// <param name="inXMax"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 7, 201, 100)]
                void SetAxisGeometryWithExtent(ElementId inElementId, Axis3D inGeometry, double inXMin, double inXMax);

                /// <summary>
                /// Creates an axis.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                ElementId CreateAxis(DocumentId inDocumentId, Axis3D inGeometry);

                /// <summary>
                /// Creates an axis with an extent.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <param name="inXMin"></param>
                /// <param name="inXMax"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 201, 100)]
                [OperationContract]
                ElementId CreateAxisWithExtent(DocumentId inDocumentId, Axis3D inGeometry, double inXMin, double inXMax);

                /// <summary>
                /// Publishes an axis (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                ElementId PublishAxis(DocumentId inDocumentId, string inDescription, SmartAxis3D inDefinition);

                /// <summary>
                /// Changes the smart definition of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetAxisPublishingDefinition(ElementId inElementId, SmartAxis3D inDefinition);

                /// <summary>
                /// The smart definition of an axis.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                SmartAxis3D GetAxisPublishingDefinition(ElementId inElementId);

                /// <summary>
                /// All the planes of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                List<ElementId> GetPlanes(DocumentId inDocumentId);

                /// <summary>
                /// The "Planes" folder of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 10, 0, 0)]
                [OperationContract]
                ElementId GetPlanesFolder(DocumentId inDocumentId);

                /// <summary>
                /// The absolute X-Y plane of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [OperationContract]
                ElementId GetAbsoluteXYPlane(DocumentId inDocumentId);

                /// <summary>
                /// The absolute X-Z plane of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [OperationContract]
                ElementId GetAbsoluteXZPlane(DocumentId inDocumentId);

                /// <summary>
                /// The absolute Y-Z plane of a document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [OperationContract]
                ElementId GetAbsoluteYZPlane(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of a plane.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Plane3D GetPlaneGeometry(ElementId inElementId);

                /// <summary>
                /// The geometry and extent of a plane.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="outXMin"></param>
                /// <param name="outXMax"></param>
                /// <param name="outYMin"></param>
                /// <param name="outYMax"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                Plane3D GetPlaneGeometryWithExtent(ElementId inElementId, out double outXMin, out double outXMax, out double outYMin, out double outYMax);

                /// <summary>
                /// Changes the geometry of a plane.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetPlaneGeometry(ElementId inElementId, Plane3D inGeometry);

                /// <summary>
                /// Changes the geometry and extent of a plane.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                /// <param name="inXMin"></param>
                /// <param name="inXMax"></param>
                /// <param name="inYMin"></param>
                /// <param name="inYMax"></param>
                [AvailableSinceVersion(7, 7, 201, 100)]
                [OperationContract]
                void SetPlaneGeometryWithExtent(ElementId inElementId, Plane3D inGeometry, double inXMin, double inXMax, double inYMin, double inYMax);

                /// <summary>
                /// Creates a plane.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                ElementId CreatePlane(DocumentId inDocumentId, Plane3D inGeometry);

                /// <summary>
                /// Creates a plane with extent.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <param name="inXMin"></param>
                /// <param name="inXMax"></param>
                /// <param name="inYMin"></param>
                /// <param name="inYMax"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 7, 201, 100)]
                [OperationContract]
                ElementId CreatePlaneWithExtent(DocumentId inDocumentId, Plane3D inGeometry, double inXMin, double inXMax, double inYMin, double inYMax);

                /// <summary>
                /// Publishes a plane (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                ElementId PublishPlane(DocumentId inDocumentId, string inDescription, SmartPlane3D inDefinition);

                /// <summary>
                /// Changes the smart definition of a plane.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [AvailableSinceVersion(7, 8, 0, 0)]
                [OperationContract]
                void SetPlanePublishingDefinition(ElementId inElementId, SmartPlane3D inDefinition);

                /// <summary>
                /// The smart definition of a plane.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                SmartPlane3D GetPlanePublishingDefinition(ElementId inElementId);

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
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetAbsoluteFrame(DocumentId inDocumentId);

                /// <summary>
                /// The geometry of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                Frame3D GetFrameGeometry(ElementId inElementId);

                /// <summary>
                /// Changes the geometry a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inGeometry"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                void SetFrameGeometry(ElementId inElementId, Frame3D inGeometry);

                /// <summary>
                /// Creates a frame.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inGeometry"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                ElementId CreateFrame(DocumentId inDocumentId, Frame3D inGeometry);

                /// <summary>
                /// Publishes a frame (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                ElementId PublishFrame(DocumentId inDocumentId, string inDescription, SmartFrame3D inDefinition);

                /// <summary>
                /// Changes the smart definition of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                void SetFramePublishingDefinition(ElementId inElementId, SmartFrame3D inDefinition);

                /// <summary>
                /// The smart definition of a frame.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 0, 0)]
                SmartFrame3D GetFramePublishingDefinition(ElementId inElementId);

                /// <summary>
                /// Publishes a section (using a smart object).
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <param name="inDescription"></param>
                /// <param name="inDefinition"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 302, 80)]
                ElementId PublishSection(DocumentId inDocumentId, string inDescription, SmartSection3D inDefinition);

                /// <summary>
                /// Changes the smart definition of a section.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDefinition"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 302, 80)]
                void SetSectionPublishingDefinition(ElementId inElementId, SmartSection3D inDefinition);

                /// <summary>
                /// The smart definition of a section.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 302, 80)]
                SmartSection3D GetSectionPublishingDefinition(ElementId inElementId);
            }
        }
    }
}
