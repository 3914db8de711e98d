/*
 * Declares four WCF service contracts, also exposed to COM, through which a client reads and
 * builds geometry held in documents: solid or surface shapes, 2D and 3D sketches, and unit
 * conversion. A caller goes from a DocumentId to the ElementIds of whole shapes or sketches, then
 * to ElementItemIds for the faces, edges, vertices, profiles or segments inside one element, and
 * reads those at parameter values. Typed getters for planes, cylinders, circles and the like pair
 * with type queries that tell which getter fits. Sketch editing is stateful: item-creating calls
 * carry no sketch id, so they depend on the sketch opened by StartModification until
 * EndModification.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Collections.Generic;
using TopSolid.Kernel;
using TopSolid.Kernel.Automating;
namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Read and create operations on shapes. Queries take either an ElementId for a whole shape or
	/// an ElementItemId for one face, edge or vertex within it. Only members marked
	/// OperationContract become service operations, and each member carries its own
	/// AvailableSinceVersion, which may be later than the one on the interface.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7,6,0,0)]
	[ComVisible(true)]
	public interface IShapes
	{
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		List<ElementId> GetShapes(DocumentId inDocumentId);
		
		/// <summary>
		/// Carries a later AvailableSinceVersion than most members here, so a caller that checks
		/// availability must test this member on its own.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,10,0,0)]
		ElementId GetShapesFolder(DocumentId inDocumentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		ShapeType GetShapeType(ElementId inElementId);
		
		/// <summary>
		/// Returns only a count. Use GetFaces when the ids themselves are needed to call the face
		/// queries below.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetFaceCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetFaces(ElementId inElementId);
		
		/// <summary>
		/// Casts the axis as a ray against the shape's faces and returns the face it hits. The hit
		/// point comes back through outIntersection, because a WCF operation returns one value and
		/// sends out parameters back in the same reply. The two flags choose between a half axis
		/// and a full line, and whether approximate geometry may be used.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		ElementItemId SearchFaceWithRay(ElementId inElementId, Axis3D inAxis, bool inUsesHalfAxis, bool inUsesApproximation, out Point3D outIntersection);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsFaceReversed(ElementItemId inFaceId);
		
		/// <summary>
		/// Gives the face's (u, v) parameter box. GetFacePoint and GetFaceNormal take u and v, so
		/// values from this range are what a caller samples with.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetFaceRange(ElementItemId inFaceId, out double outUMin, out double outUMax, out double outVMin, out double outVMax);
		
		/// <summary>
		/// Unlike GetFaceRange, this reports the range of the underlying surface, with a
		/// periodicity flag for each direction. A periodic direction matters when mapping points,
		/// since one point can then have more than one parameter value.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,10,300,60)]
		void GetFaceSurfaceRange(ElementItemId inFaceId, out bool outIsUPeriodic, out double outUMin, out double outUMax, out bool outIsVPeriodic, out double outVMin, out double outVMax);
		
		/// <summary>
		/// Maps a 3D point onto the face's surface. It returns a Point3D and also the (u, v) found,
		/// so the caller can compare the input with the returned point and can pass u and v to
		/// GetFacePoint or GetFaceNormal.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,10,300,60)]
		Point3D GetFaceSurfaceParameters(ElementItemId inFaceId, Point3D inPoint, out double outU, out double outV);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point3D GetFacePoint(ElementItemId inFaceId, double inU, double inV);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Direction3D GetFaceNormal(ElementItemId inFaceId, double inU, double inV);
		
		/// <summary>
		/// Read this before any of the three typed getters that follow, because each of them
		/// describes one kind of surface only.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		SurfaceType GetFaceSurfaceType(ElementItemId inFaceId);
		
		/// <summary>
		/// Typed getters return their geometry only through out parameters, so each WCF reply
		/// carries the frame or plane and, where there is one, the radius.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetFacePlaneSurface(ElementItemId inFaceId, out Plane3D outPlane);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetFaceCylinderSurface(ElementItemId inFaceId, out Frame3D outFrame, out double outRadius);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetFaceSphereSurface(ElementItemId inFaceId, out Frame3D outFrame, out double outRadius);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetFaceEdges(ElementItemId inFaceId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetFaceVertices(ElementItemId inFaceId);
		
		/// <summary>
		/// Loops come back as plain ints, not ElementItemIds. That is why GetLoopType and
		/// GetLoopEdges need the shape's ElementId passed along with the loop number.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<int> GetFaceLoops(ElementItemId inFaceId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		LoopType GetLoopType(ElementId inElementId, int inLoopId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetLoopEdges(ElementId inElementId, int inLoopId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetEdgeCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetEdges(ElementId inElementId);
		
		/// <summary>
		/// inAngle is the threshold that sorts edges into smooth or sharp. Calling GetSmoothEdges
		/// and GetSharpEdges with the same angle is what lets a caller compare the two lists.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetSmoothEdges(ElementId inElementId, double inAngle);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetSharpEdges(ElementId inElementId, double inAngle);
		
		/// <summary>
		/// Nested list: each inner list is one group of boundary edges, not one edge. A caller must
		/// not flatten it if it needs to keep the groups apart.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<List<ElementItemId>> GetBoundaryEdges(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsEdgeReversed(ElementItemId inEdgeId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsEdgeSmooth(ElementItemId inEdgeId, double inAngle);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetEdgeRange(ElementItemId inEdgeId, out double outTMin, out double outTMax);
		
		/// <summary>
		/// Same pairing as with faces. GetEdgeRange is the edge's own parameter span, while this
		/// one gives the underlying curve's span and says whether that curve is periodic.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,10,300,60)]
		void GetEdgeCurveRange(ElementItemId inEdgeId, out bool outIsPeriodic, out double outTMin, out double outTMax);
		
		/// <summary>
		/// Projects a point onto the edge's curve. It returns the point found and its parameter
		/// outT, which GetEdgePoint, GetEdgeTangent and GetEdgeNormal accept.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,10,300,60)]
		Point3D GetEdgeCurveParameter(ElementItemId inEdgeId, Point3D inPoint, out double outT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point3D GetEdgePoint(ElementItemId inEdgeId, double inT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Direction3D GetEdgeTangent(ElementItemId inEdgeId, double inT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Direction3D GetEdgeNormal(ElementItemId inEdgeId, double inT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		double GetEdgeLength(ElementItemId inEdgeId);
		
		/// <summary>
		/// Tells which of GetEdgeLineCurve or GetEdgeCircleCurve describes this edge.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		CurveType GetEdgeCurveType(ElementItemId inEdgeId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetEdgeLineCurve(ElementItemId inEdgeId, out Axis3D outAxis);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetEdgeCircleCurve(ElementItemId inEdgeId, out Plane3D outPlane, out double outRadius);
		
		/// <summary>
		/// Both vertex ids come back as out parameters. Pass them to GetVertexPoint for the
		/// coordinates.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetEdgeVertices(ElementItemId inEdgeId, out ElementItemId outStartVertexId, out ElementItemId outEndVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetVertexCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetVertices(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point3D GetVertexPoint(ElementItemId inVertexId);
		
		/// <summary>
		/// Each Smart argument wraps its input value. The two flags choose a centered extrusion and
		/// a surface result, and the returned ElementId can be used with the shape queries above.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId CreateExtrudedShape(DocumentId inDocumentId, SmartSection3D inSection, SmartDirection3D inDirection, SmartReal inLength, SmartReal inDraftAngle, bool inIsCentered, bool inIsSurface);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId CreateRevolvedShape(DocumentId inDocumentId, SmartSection3D inSection, SmartAxis3D inAxis, SmartReal inAngle, bool inIsCentered, bool inIsSurface);
		
		/// <summary>
		/// PublishShape creates a published element from a SmartShape. SetShapePublishingDefinition
		/// and GetShapePublishingDefinition then rebind or read that definition through the
		/// returned ElementId.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,8,302,80)]
		ElementId PublishShape(DocumentId inDocumentId, string inDescription, SmartShape inDefinition);
		
		[OperationContract]
		[AvailableSinceVersion(7,8,302,80)]
		void SetShapePublishingDefinition(ElementId inElementId, SmartShape inDefinition);
		
		[OperationContract]
		[AvailableSinceVersion(7,8,302,80)]
		SmartShape GetShapePublishingDefinition(ElementId inElementId);

        /// <summary>
        /// Searches the whole shape, not one face. Besides the nearest point it reports which item
        /// was hit, the (u, v) there and an inside flag, all as out parameters of the same reply.
        /// </summary>
        [OperationContract]
        [AvailableSinceVersion(7, 10, 300, 60)]
        Point3D FindNearestPointToPoint(ElementId inElementId, Point3D inPoint, out ElementItemId outItemId, out double outU, out double outV, out bool outIsInside);
    }
	/// <summary>
	/// 2D sketch contract. Reading works down a chain: sketch, then sections, then profiles, then
	/// segments, then vertices. Building walks that chain the other way inside a modification
	/// session: vertices, then segments from vertex ids, then profiles from segment ids, then
	/// sections from profile ids.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7,6,0,0)]
	[ComVisible(true)]
	public interface ISketches2D
	{
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		bool IsSketch(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		List<ElementId> GetSketches(DocumentId inDocumentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,10,0,0)]
		ElementId GetSketchesFolder(DocumentId inDocumentId);
		
		/// <summary>
		/// A 2D sketch can be read either through its own 2D frame or through the 3D plane it lies
		/// in, given by GetPlane below.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		Frame2D GetFrame(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		Plane3D GetPlane(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetSectionCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetSections(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetSectionProfiles(ElementItemId inSectionId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetProfileCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetProfiles(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsProfileClosed(ElementItemId inProfileId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetProfileSegments(ElementItemId inProfileId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetSegmentCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetSegments(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsSegmentReversed(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentRange(ElementItemId inSegmentId, out double outTMin, out double outTMax);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point2D GetSegmentPoint(ElementItemId inSegmentId, double inT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Direction2D GetSegmentTangent(ElementItemId inSegmentId, double inT);
		
		/// <summary>
		/// Tells which of the line, circle or ellipse getters below fits this segment.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		CurveType GetSegmentCurveType(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentCurveRange(ElementItemId inSegmentId, out double outTs, out double outTe);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentLineCurve(ElementItemId inSegmentId, out Axis2D outAxis);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentCircleCurve(ElementItemId inSegmentId, out Frame2D outFrame, out double outRadius);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void GetSegmentEllipseCurve(ElementItemId inSegmentId, out Frame2D outFrame, out double outRadiusX, out double outRadiusY);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentVertices(ElementItemId inSegmentId, out ElementItemId outStartVertexId, out ElementItemId outEndVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetVertexCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetVertices(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point2D GetVertexPoint(ElementItemId inVertexId);
		
		/// <summary>
		/// The two creation calls differ in where the sketch lies. The 3D variant takes a plane and
		/// a 3D origin. In both, inDefinesXDirection chooses how inDirection is used to set the
		/// sketch axes.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId CreateSketchIn2D(DocumentId inDocumentId, SmartPoint2D inOrigin, bool inDefinesXDirection, SmartDirection2D inDirection);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId CreateSketchIn3D(DocumentId inDocumentId, SmartPlane3D inPlane, SmartPoint3D inOrigin, bool inDefinesXDirection, SmartDirection3D inDirection);
		
		/// <summary>
		/// Opens the session that the Create, Make, Fix, Set and Delete members below rely on,
		/// since those calls take no sketch id. EndModification takes no argument, so each Start
		/// must be matched by one End on the same service.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void StartModification(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void EndModification();
		
		/// <summary>
		/// OperationContract sits on the get accessor, because WCF exposes methods and the getter
		/// is the method. The property itself only carries the version attribute.
		/// </summary>
		[AvailableSinceVersion(7,7,201,80)]
		ElementId ModifiedSketch
		{
			[OperationContract]
			get;
		}
		
		/// <summary>
		/// Returns an ElementItemId for the new vertex. Segment creation refers to vertices only by
		/// such ids, so the vertices must exist first.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateVertex(Point2D inPoint);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateLineSegment(ElementItemId inStartVertexId, ElementItemId inEndVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateCircleSegment(ElementItemId inCenterVertexId, double inRadius);
		
		/// <summary>
		/// A 2D arc needs only a clockwise flag to choose between the two arcs joining its end
		/// vertices through the given center. The 3D contract uses a normal instead.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateArcSegment(ElementItemId inStartVertexId, ElementItemId inEndVertexId, Point2D inCenter, bool inTurnsClockwise);
		
		/// <summary>
		/// inVertexIds are control vertices created beforehand. inIsPeriodic chooses whether the
		/// spline is closed on itself.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,8,0,0)]
		ElementItemId CreateBSplineSegment(List<ElementItemId> inVertexIds, bool inIsPeriodic);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateProfile(List<ElementItemId> inSegmentIds);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateSection(List<ElementItemId> inProfileIds);
		
		/// <summary>
		/// The flag families that follow come in reader, setter and clearer triples (construction,
		/// fixed, temporary, internal). Each is read and changed per item id.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsSegmentConstruction(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeSegmentConstruction(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeSegmentNotConstruction(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsItemFixed(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void FixItem(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void UnfixItem(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsVertexTemporary(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeVertexTemporary(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeVertexNotTemporary(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsItemInternal(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeItemInternal(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeItemNotInternal(ElementItemId inItemId);
		
		/// <summary>
		/// Center and middle are vertex items. Set ties an existing vertex id to the segment rather
		/// than passing coordinates.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId GetSegmentCenter(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void SetSegmentCenter(ElementItemId inSegmentId, ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId GetSegmentMiddle(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void SetSegmentMiddle(ElementItemId inSegmentId, ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void DeleteItem(ElementItemId inItemId);
		
		/// <summary>
		/// Batch form of DeleteItem, taking the same kind of ids.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void DeleteItems(List<ElementItemId> inItemIds);
		
		/// <summary>
		/// Returns an ElementId for the operation linked to the sketch element. It is kept apart
		/// from the sketch item ids used above.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId GetBuildingOperation(ElementId inElementId);
	}
	/// <summary>
	/// 3D sketch contract. It follows the 2D shape with Point3D coordinates but has no section
	/// level, and its single CreateSketch takes a plane.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7,6,0,0)]
	[ComVisible(true)]
	public interface ISketches3D
	{
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		bool IsSketch(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		List<ElementId> GetSketches(DocumentId inDocumentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,10,0,0)]
		ElementId GetSketchesFolder(DocumentId inDocumentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		Frame3D GetFrame(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetProfileCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetProfiles(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsProfileClosed(ElementItemId inProfileId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetProfileSegments(ElementItemId inProfileId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetSegmentCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetSegments(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		bool IsSegmentReversed(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentRange(ElementItemId inSegmentId, out double outTMin, out double outTMax);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point3D GetSegmentPoint(ElementItemId inSegmentId, double inT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Direction3D GetSegmentTangent(ElementItemId inSegmentId, double inT);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		CurveType GetSegmentCurveType(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentCurveRange(ElementItemId inSegmentId, out double outTs, out double outTe);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentLineCurve(ElementItemId inSegmentId, out Axis3D outAxis);
		
		/// <summary>
		/// Circles and ellipses here come back with a Plane3D instead of a Frame2D, because a 3D
		/// curve needs its plane of support.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentCircleCurve(ElementItemId inSegmentId, out Plane3D outPlane, out double outRadius);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void GetSegmentEllipseCurve(ElementItemId inSegmentId, out Plane3D outPlane, out double outRadiusX, out double outRadiusY);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		void GetSegmentVertices(ElementItemId inSegmentId, out ElementItemId outStartVertexId, out ElementItemId outEndVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetVertexCount(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		List<ElementItemId> GetVertices(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,0,0)]
		Point3D GetVertexPoint(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId CreateSketch(DocumentId inDocumentId, SmartPlane3D inPlane, SmartPoint3D inOrigin, bool inDefinesXDirection, SmartDirection3D inDirection);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void StartModification(ElementId inElementId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void EndModification();
		
		[AvailableSinceVersion(7,7,201,80)]
		ElementId ModifiedSketch
		{
			[OperationContract]
			get;
		}
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateVertex(Point3D inPoint);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateLineSegment(ElementItemId inStartVertexId, ElementItemId inEndVertexId);
		
		/// <summary>
		/// A center vertex alone does not fix a circle in space, so a 3D circle also takes a
		/// normal.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateCircleSegment(ElementItemId inCenterVertexId, Direction3D inNormal, double inRadius);
		
		/// <summary>
		/// Here inNormal replaces the 2D clockwise flag. It sets the plane of the arc and the side
		/// it turns around.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateArcSegment(ElementItemId inStartVertexId, ElementItemId inEndVertexId, Point3D inCenter, Direction3D inNormal);
		
		[OperationContract]
		[AvailableSinceVersion(7,8,0,0)]
		ElementItemId CreateBSplineSegment(List<ElementItemId> inVertexIds, bool inIsPeriodic);
		
		/// <summary>
		/// No CreateSection follows in this contract, so profiles are the highest level a caller
		/// can build in a 3D sketch.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId CreateProfile(List<ElementItemId> inSegmentIds);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsSegmentConstruction(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeSegmentConstruction(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeSegmentNotConstruction(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsItemFixed(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void FixItem(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void UnfixItem(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsVertexTemporary(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeVertexTemporary(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeVertexNotTemporary(ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		bool IsItemInternal(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeItemInternal(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void MakeItemNotInternal(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId GetSegmentCenter(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void SetSegmentCenter(ElementItemId inSegmentId, ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementItemId GetSegmentMiddle(ElementItemId inSegmentId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void SetSegmentMiddle(ElementItemId inSegmentId, ElementItemId inVertexId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void DeleteItem(ElementItemId inItemId);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		void DeleteItems(List<ElementItemId> inItemIds);
		
		[OperationContract]
		[AvailableSinceVersion(7,7,201,80)]
		ElementId GetBuildingOperation(ElementId inElementId);
	}
	/// <summary>
	/// Unit lookup and conversion. Each unit type has its own list of units, and a unit is named by
	/// its index within that type, so an index is only meaningful together with the UnitType it
	/// came from.
	/// </summary>
	[AvailableSinceVersion(7,6,0,0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IUnits
	{
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int GetUnitCount(UnitType inUnitType);
		
		/// <summary>
		/// Returns the index that GetUnitSymbol, ConvertFromSI and ConvertToSI take. Pass the same
		/// UnitType to those calls.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		int SearchUnit(UnitType inUnitType, string inSymbol);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		string GetUnitSymbol(UnitType inUnitType, int inUnitIndex);
		
		/// <summary>
		/// Converts a value given in SI into the unit at inUnitIndex. ConvertToSI goes the other
		/// way, so values can be stored in SI and turned into a chosen unit only for display.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		double ConvertFromSI(UnitType inUnitType, int inUnitIndex, double inValue);
		
		[OperationContract]
		[AvailableSinceVersion(7,6,0,0)]
		double ConvertToSI(UnitType inUnitType, int inUnitIndex, double inValue);
	}
}
