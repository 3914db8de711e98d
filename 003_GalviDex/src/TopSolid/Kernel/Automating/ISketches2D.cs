using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
  /// <summary>
  /// Provides a full access to 2D sketch elements.
  /// </summary>
  [AvailableSinceVersion(7, 6, 0, 0)]
  [ServiceContract]
  [ComVisible(true)]
  public interface ISketches2D
  {
    /// <summary>
    /// Gets elements from modifications.
    /// </summary>
    /// <value>
    /// The modified sketch.
    /// </value>
    [AvailableSinceVersion(7, 7, 201, 80)]
    ElementId ModifiedSketch { [OperationContract] get; }

    /// <summary>
    /// Tests if an element is a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    bool IsSketch(ElementId inElementId);

    /// <summary>
    /// Gets the sketches in a document.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    List<ElementId> GetSketches(DocumentId inDocumentId);

    /// <summary>
    /// Gets the sketch folder of a document.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 10, 0, 0)]
    [OperationContract]
    ElementId GetSketchesFolder(DocumentId inDocumentId);

    /// <summary>
    /// Gets the frame of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    Frame2D GetFrame(ElementId inElementId);

    /// <summary>
    /// Gets the plane of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    Plane3D GetPlane(ElementId inElementId);

    /// <summary>
    /// Gets the section count of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetSectionCount(ElementId inElementId);

    /// <summary>
    /// Gets the sections of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetSections(ElementId inElementId);

    /// <summary>
    /// Gets the profiles of a section.
    /// </summary>
    /// <param name="inSectionId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetSectionProfiles(ElementItemId inSectionId);

    /// <summary>
    /// Gets the profile count of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetProfileCount(ElementId inElementId);

    /// <summary>
    /// Gets the profiles of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetProfiles(ElementId inElementId);

    /// <summary>
    /// Tests if a profile is closed.
    /// </summary>
    /// <param name="inProfileId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    bool IsProfileClosed(ElementItemId inProfileId);

    /// <summary>
    /// Gets the segments of a profile.
    /// </summary>
    /// <param name="inProfileId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetProfileSegments(ElementItemId inProfileId);

    /// <summary>
    /// Gets the segment count of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetSegmentCount(ElementId inElementId);

    /// <summary>
    /// Gets the segments of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    List<ElementItemId> GetSegments(ElementId inElementId);

    /// <summary>
    /// Tests if a segment is reversed.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    bool IsSegmentReversed(ElementItemId inSegmentId);

    /// <summary>
    /// Gets the range of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="outTMin"></param>
    /// <param name="outTMax"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetSegmentRange(ElementItemId inSegmentId, out double outTMin, out double outTMax);

    /// <summary>
    /// Gets the point of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="inT"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Point2D GetSegmentPoint(ElementItemId inSegmentId, double inT);

    /// <summary>
    /// Gets the tangent of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="inT"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    Direction2D GetSegmentTangent(ElementItemId inSegmentId, double inT);

    /// <summary>
    /// Gets the curve type of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    CurveType GetSegmentCurveType(ElementItemId inSegmentId);

    /// <summary>
    /// Gets the curve range of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="outTs"></param>
    /// <param name="outTe"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetSegmentCurveRange(ElementItemId inSegmentId, out double outTs, out double outTe);

    /// <summary>
    /// Gets the line curve of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="outAxis"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetSegmentLineCurve(ElementItemId inSegmentId, out Axis2D outAxis);

    /// <summary>
    /// Gets the circle curve of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="outFrame"></param>
    /// <param name="outRadius"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetSegmentCircleCurve(ElementItemId inSegmentId, out Frame2D outFrame, out double outRadius);

    /// <summary>
    /// Gets the ellipse curve of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="outFrame"></param>
    /// <param name="outRadiusX"></param>
    /// <param name="outRadiusY"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void GetSegmentEllipseCurve(ElementItemId inSegmentId, out Frame2D outFrame, out double outRadiusX, out double outRadiusY);

    /// <summary>
    /// Gets the vertices of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="outStartVertexId"></param>
    /// <param name="outEndVertexId"></param>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [OperationContract]
    void GetSegmentVertices(ElementItemId inSegmentId, out ElementItemId outStartVertexId, out ElementItemId outEndVertexId);

    /// <summary>
    /// Gets the vertex count of a sketch.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetVertexCount(ElementId inElementId);

    /// <summary>
    /// Gets the vertices of a sketch.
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
    Point2D GetVertexPoint(ElementItemId inVertexId);

    /// <summary>
    /// Creates a new 2d sketch.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <param name="inOrigin"></param>
    /// <param name="inDefinesXDirection"></param>
    /// <param name="inDirection"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementId CreateSketchIn2D(DocumentId inDocumentId, SmartPoint2D inOrigin, bool inDefinesXDirection, SmartDirection2D inDirection);

    /// <summary>
    /// Creates a new 3d sketch.
    /// </summary>
    /// <param name="inDocumentId"></param>
    /// <param name="inPlane"></param>
    /// <param name="inOrigin"></param>
    /// <param name="inDefinesXDirection"></param>
    /// <param name="inDirection"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementId CreateSketchIn3D(DocumentId inDocumentId, SmartPlane3D inPlane, SmartPoint3D inOrigin, bool inDefinesXDirection, SmartDirection3D inDirection);

    /// <summary>
    /// Starts a modification.
    /// 
    /// May be used to make an event in the event stream.
    /// </summary>
    /// <param name="inElementId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void StartModification(ElementId inElementId);

    /// <summary>
    /// Ends a modification.
    /// 
    /// May be used to make an event in the event stream.
    /// </summary>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void EndModification();

    /// <summary>
    /// Creates a vertex.
    /// </summary>
    /// <param name="inPoint"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId CreateVertex(Point2D inPoint);

    /// <summary>
    /// Creates a line segment.
    /// </summary>
    /// <param name="inStartVertexId"></param>
    /// <param name="inEndVertexId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId CreateLineSegment(ElementItemId inStartVertexId, ElementItemId inEndVertexId);

    /// <summary>
    /// Creates a center segment.
    /// </summary>
    /// <param name="inCenterVertexId"></param>
    /// <param name="inRadius"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId CreateCircleSegment(ElementItemId inCenterVertexId, double inRadius);

    /// <summary>
    /// Creates an arc segment.
    /// </summary>
    /// <param name="inStartVertexId"></param>
    /// <param name="inEndVertexId"></param>
    /// <param name="inCenter"></param>
    /// <param name="inTurnsClockwise"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId CreateArcSegment(ElementItemId inStartVertexId, ElementItemId inEndVertexId, Point2D inCenter, bool inTurnsClockwise);

    /// <summary>
    /// Creates a BSpline segment.
    /// </summary>
    /// <param name="inVertexIds"></param>
    /// <param name="inIsPeriodic"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [OperationContract]
    ElementItemId CreateBSplineSegment(List<ElementItemId> inVertexIds, bool inIsPeriodic);

    /// <summary>
    /// Creates a profile.
    /// </summary>
    /// <param name="inSegmentIds"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId CreateProfile(List<ElementItemId> inSegmentIds);

    /// <summary>
    /// Creates a section.
    /// </summary>
    /// <param name="inProfileIds"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId CreateSection(List<ElementItemId> inProfileIds);

    /// <summary>
    /// Tests if a segment is a contruction segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    bool IsSegmentConstruction(ElementItemId inSegmentId);

    /// <summary>
    /// Makes a segment a construction segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void MakeSegmentConstruction(ElementItemId inSegmentId);

    /// <summary>
    /// Makes a segment not a construction segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void MakeSegmentNotConstruction(ElementItemId inSegmentId);

    /// <summary>
    /// Tests if an item is fixed.
    /// </summary>
    /// <param name="inItemId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    bool IsItemFixed(ElementItemId inItemId);

    /// <summary>
    /// Fixes an item.
    /// </summary>
    /// <param name="inItemId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void FixItem(ElementItemId inItemId);

    /// <summary>
    /// Unfixes an item.
    /// </summary>
    /// <param name="inItemId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void UnfixItem(ElementItemId inItemId);

    /// <summary>
    /// Tests if a vertex is temporary.
    /// </summary>
    /// <param name="inVertexId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    bool IsVertexTemporary(ElementItemId inVertexId);

    /// <summary>
    /// Makes a vertex temporary.
    /// </summary>
    /// <param name="inVertexId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void MakeVertexTemporary(ElementItemId inVertexId);

    /// <summary>
    /// Makes a vertex not temporary.
    /// </summary>
    /// <param name="inVertexId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void MakeVertexNotTemporary(ElementItemId inVertexId);

    /// <summary>
    /// Tests if an item is internal.
    /// </summary>
    /// <param name="inItemId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    bool IsItemInternal(ElementItemId inItemId);

    /// <summary>
    /// Makes an item internal.
    /// </summary>
    /// <param name="inItemId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void MakeItemInternal(ElementItemId inItemId);

    /// <summary>
    /// Makes an item not internal.
    /// </summary>
    /// <param name="inItemId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void MakeItemNotInternal(ElementItemId inItemId);

    /// <summary>
    /// Gets the center point of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId GetSegmentCenter(ElementItemId inSegmentId);

    /// <summary>
    /// Sets the center point of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="inVertexId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void SetSegmentCenter(ElementItemId inSegmentId, ElementItemId inVertexId);

    /// <summary>
    /// Gets the middle point of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementItemId GetSegmentMiddle(ElementItemId inSegmentId);

    /// <summary>
    /// Sets the middle point of a segment.
    /// </summary>
    /// <param name="inSegmentId"></param>
    /// <param name="inVertexId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void SetSegmentMiddle(ElementItemId inSegmentId, ElementItemId inVertexId);

    /// <summary>
    /// Deletes an item.
    /// </summary>
    /// <param name="inItemId"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void DeleteItem(ElementItemId inItemId);

    /// <summary>
    /// Deletes items.
    /// </summary>
    /// <param name="inItemIds"></param>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    void DeleteItems(List<ElementItemId> inItemIds);

    /// <summary>
    /// Gets the building operation.
    /// </summary>
    /// <param name="inElementId"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 7, 201, 80)]
    [OperationContract]
    ElementId GetBuildingOperation(ElementId inElementId);
  }
}
