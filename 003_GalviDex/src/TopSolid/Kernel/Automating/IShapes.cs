using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
  /// <summary>
  /// Provides a full access to shape items.
  /// </summary>
  [AvailableSinceVersion(7, 6, 0, 0)]
  [ServiceContract]
  [ComVisible(true)]
  public interface IShapes
  {
    /// <summary>
    /// Gets the shapes in a document.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    List<ElementId> GetShapes(DocumentId inDocumentId);

    /// <summary>
    /// Gets the shapes folder of a document.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 10, 0, 0)]
    [OperationContract]
    ElementId GetShapesFolder(DocumentId inDocumentId);

    /// <summary>
    /// Gets the shape type of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    ShapeType GetShapeType(ElementId inElementId);

    /// <summary>
    /// Gets the face count of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetFaceCount(ElementId inElementId);

    /// <summary>
    /// Gets the faces of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetFaces(ElementId inElementId);

    /// <summary>
    /// Searches the face of a shape which is crossed first by the given axis.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inAxis"></param>
    /// <param name="inUsesHalfAxis"></param>
    /// <param name="inUsesApproximation"></param>
    /// <param name="outIntersection"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    ElementItemId SearchFaceWithRay(ElementId inElementId, Axis3D inAxis, bool inUsesHalfAxis, bool inUsesApproximation, out Point3D outIntersection);

    /// <summary>
    /// Tests if the face is reversed.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    bool IsFaceReversed(ElementItemId inFaceId);

    /// <summary>
    /// Gets the range of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="outUMin"></param>
    /// <param name="outUMax"></param>
    /// <param name="outVMin"></param>
    /// <param name="outVMax"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetFaceRange(ElementItemId inFaceId, out double outUMin, out double outUMax, out double outVMin, out double outVMax);

    /// <summary>
    /// Gets the surface range of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="outIsUPeriodic"></param>
    /// <param name="outUMin"></param>
    /// <param name="outUMax"></param>
    /// <param name="outIsVPeriodic"></param>
    /// <param name="outVMin"></param>
    /// <param name="outVMax"></param>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [OperationContract]
    void GetFaceSurfaceRange(ElementItemId inFaceId, out bool outIsUPeriodic, out double outUMin, out double outUMax, out bool outIsVPeriodic, out double outVMin, out double outVMax);

    /// <summary>
    /// Gets the surface parameters of a point.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="inPoint"></param>
    /// <param name="outU"></param>
    /// <param name="outV"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [OperationContract]
    Point3D GetFaceSurfaceParameters(ElementItemId inFaceId, Point3D inPoint, out double outU, out double outV);

    /// <summary>
    /// Gets the point of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="inU"></param>
    /// <param name="inV"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Point3D GetFacePoint(ElementItemId inFaceId, double inU, double inV);

    /// <summary>
    /// Gets the normal of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="inU"></param>
    /// <param name="inV"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Direction3D GetFaceNormal(ElementItemId inFaceId, double inU, double inV);

    /// <summary>
    /// Gets the surface type of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    SurfaceType GetFaceSurfaceType(ElementItemId inFaceId);

    /// <summary>
    /// Gets the plane surface of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="outPlane"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetFacePlaneSurface(ElementItemId inFaceId, out Plane3D outPlane);

    /// <summary>
    /// Gets the cylindrical surface of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="outFrame"></param>
    /// <param name="outRadius"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetFaceCylinderSurface(ElementItemId inFaceId, out Frame3D outFrame, out double outRadius);

    /// <summary>
    /// Gets the spherical surface of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <param name="outFrame"></param>
    /// <param name="outRadius"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetFaceSphereSurface(ElementItemId inFaceId, out Frame3D outFrame, out double outRadius);

    /// <summary>
    /// Gets the edges of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetFaceEdges(ElementItemId inFaceId);

    /// <summary>
    /// Gets the vertices of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetFaceVertices(ElementItemId inFaceId);

    /// <summary>
    /// Gets the loops of a face.
    /// </summary>
    /// <param name="inFaceId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<int> GetFaceLoops(ElementItemId inFaceId);

    /// <summary>
    /// Gets the loop type of a loop.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inLoopId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    LoopType GetLoopType(ElementId inElementId, int inLoopId);

    /// <summary>
    /// Gets the edges of a loop.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inLoopId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetLoopEdges(ElementId inElementId, int inLoopId);

    /// <summary>
    /// Gets the edge count of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetEdgeCount(ElementId inElementId);

    /// <summary>
    /// Gets the edges of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetEdges(ElementId inElementId);

    /// <summary>
    /// Gets the smooth edges of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inAngle"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetSmoothEdges(ElementId inElementId, double inAngle);

    /// <summary>
    /// Gets the sharp edges of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inAngle"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetSharpEdges(ElementId inElementId, double inAngle);

    /// <summary>
    /// Gets the boundary edges of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<List<ElementItemId>> GetBoundaryEdges(ElementId inElementId);

    /// <summary>
    /// Tests if the edge is reversed.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    bool IsEdgeReversed(ElementItemId inEdgeId);

    /// <summary>
    /// Tests if this edge is smooth with the given angle.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="inAngle"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    bool IsEdgeSmooth(ElementItemId inEdgeId, double inAngle);

    /// <summary>
    /// Gets the edge range.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="outTMin"></param>
    /// <param name="outTMax"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetEdgeRange(ElementItemId inEdgeId, out double outTMin, out double outTMax);

    /// <summary>
    /// Gets the edge curve range.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="outIsPeriodic"></param>
    /// <param name="outTMin"></param>
    /// <param name="outTMax"></param>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [OperationContract]
    void GetEdgeCurveRange(ElementItemId inEdgeId, out bool outIsPeriodic, out double outTMin, out double outTMax);

    /// <summary>
    /// Gets the curve parameter of a point.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="inPoint"></param>
    /// <param name="outT"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [OperationContract]
    Point3D GetEdgeCurveParameter(ElementItemId inEdgeId, Point3D inPoint, out double outT);

    /// <summary>
    /// Gets the point of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="inT"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Point3D GetEdgePoint(ElementItemId inEdgeId, double inT);

    /// <summary>
    /// Gets the tangent of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="inT"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Direction3D GetEdgeTangent(ElementItemId inEdgeId, double inT);

    /// <summary>
    /// Gets the normal of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="inT"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Direction3D GetEdgeNormal(ElementItemId inEdgeId, double inT);

    /// <summary>
    /// Gets the length of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    double GetEdgeLength(ElementItemId inEdgeId);

    /// <summary>
    /// Gets the curve type of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    CurveType GetEdgeCurveType(ElementItemId inEdgeId);

    /// <summary>
    /// Gets the line curve of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="outAxis"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetEdgeLineCurve(ElementItemId inEdgeId, out Axis3D outAxis);

    /// <summary>
    /// Gets the circle curve of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="outPlane"></param>
    /// <param name="outRadius"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetEdgeCircleCurve(ElementItemId inEdgeId, out Plane3D outPlane, out double outRadius);

    /// <summary>
    /// Gets the vertices of an edge.
    /// </summary>
    /// <param name="inEdgeId"></param>
    /// <param name="outStartVertexId"></param>
    /// <param name="outEndVertexId"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetEdgeVertices(ElementItemId inEdgeId, out ElementItemId outStartVertexId, out ElementItemId outEndVertexId);

    /// <summary>
    /// Gets the vertex count of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetVertexCount(ElementId inElementId);

    /// <summary>
    /// Gets the vertices of a shape.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetVertices(ElementId inElementId);

    /// <summary>
    /// Gets the point of a vertex.
    /// </summary>
    /// <param name="inVertexId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Point3D GetVertexPoint(ElementItemId inVertexId);

    /// <summary>
    /// Creates an extruded shape from a section.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <param name="inSection"></param>
    /// <param name="inDirection"></param>
    /// <param name="inLength"></param>
    /// <param name="inDraftAngle"></param>
    /// <param name="inIsCentered"></param>
    /// <param name="inIsSurface"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementId CreateExtrudedShape(DocumentId inDocumentId, SmartSection3D inSection, SmartDirection3D inDirection, SmartReal inLength, SmartReal inDraftAngle, bool inIsCentered, bool inIsSurface);

    /// <summary>
    /// Creates a revolved shape from a section.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <param name="inSection"></param>
    /// <param name="inAxis"></param>
    /// <param name="inAngle"></param>
    /// <param name="inIsCentered"></param>
    /// <param name="inIsSurface"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementId CreateRevolvedShape(DocumentId inDocumentId, SmartSection3D inSection, SmartAxis3D inAxis, SmartReal inAngle, bool inIsCentered, bool inIsSurface);

    /// <summary>
    /// Creates a published shape.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <param name="inDescription"></param>
    /// <param name="inDefinition"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 8, 302, 80)]
    [OperationContract]
    ElementId PublishShape(DocumentId inDocumentId, string inDescription, SmartShape inDefinition);

    /// <summary>
    /// Sets the published shape definition.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inDefinition"></param>
    [AvailableSinceVersion(7, 8, 302, 80)]
    [OperationContract]
    void SetShapePublishingDefinition(ElementId inElementId, SmartShape inDefinition);

    /// <summary>
    /// Gets the published shape definition.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 8, 302, 80)]
    [OperationContract]
    SmartShape GetShapePublishingDefinition(ElementId inElementId);

    /// <summary>
    /// Finds the position on a shape of point nearest from another point.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <param name="inPoint"></param>
    /// <param name="outItemId"></param>
    /// <param name="outU"></param>
    /// <param name="outV"></param>
    /// <param name="outIsInside"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [OperationContract]
    Point3D FindNearestPointToPoint(ElementId inElementId, Point3D inPoint, out ElementItemId outItemId, out double outU, out double outV, out bool outIsInside);
  }
}
