/*
 * Declares 3D geometry access for points, axes, planes, frames and sections in a document, exposed
 * as a WCF service contract and to COM. Points, axes, planes and frames share one pattern. Their
 * ids are listed, or their folder and absolute reference elements are fetched, by DocumentId.
 * Plain geometry (Point3D, Axis3D, Plane3D, Frame3D) is read, written or created by id.
 * Publishings are made from Smart definitions plus a description, then read or replaced by the
 * returned ElementId. Points can also be built by offset from Smart inputs. Sections exist only as
 * publishings. Extents travel as extra doubles beside the geometry.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 6, 0, 0)]
	public interface IGeometries3D
	{
		/// <summary>
		/// Transform3D counterpart of the 2D occurrence transforms. It takes the same ElementId as
		/// the IEntities occurrence queries.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		Transform3D GetOccurrenceSourceTransform(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Transform3D GetOccurrenceDefinitionTransform(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		GeometryType GetGeometryType(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<ElementId> GetPoints(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetPointsFolder(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId GetAbsoluteOriginPoint(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Point3D GetPointGeometry(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void SetPointGeometry(ElementId inElementId, Point3D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreatePoint(DocumentId inDocumentId, Point3D inGeometry);

		/// <summary>
		/// Builds a point from three Smart inputs (origin, direction and a real distance) rather
		/// than from a Point3D. SetOffsetPointCreation and GetOffsetPointCreation write and read
		/// the same three values in the same order, the getter through out parameters.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreateOffsetPoint(DocumentId inDocumentId, SmartPoint3D inOrigin, SmartDirection3D inDirection, SmartReal inDistance);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetOffsetPointCreation(ElementId inElementId, SmartPoint3D inOrigin, SmartDirection3D inDirection, SmartReal inDistance);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void GetOffsetPointCreation(ElementId inElementId, out SmartPoint3D outOrigin, out SmartDirection3D outDirection, out SmartReal outDistance);

		/// <summary>
		/// Same publishing shape as the 2D contract, with SmartPoint3D as the definition.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId PublishPoint(DocumentId inDocumentId, string inDescription, SmartPoint3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetPointPublishingDefinition(ElementId inElementId, SmartPoint3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartPoint3D GetPointPublishingDefinition(ElementId inElementId);

		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetAxes(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetAxesFolder(DocumentId inDocumentId);

		/// <summary>
		/// Absolute axes come one per call for X, Y and Z, each returning a single ElementId for
		/// the document.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		ElementId GetAbsoluteXAxis(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId GetAbsoluteYAxis(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId GetAbsoluteZAxis(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Axis3D GetAxisGeometry(ElementId inElementId);

		/// <summary>
		/// Same XMin and XMax out pair as the 2D axis. The Set and Create WithExtent members take
		/// the two values as in parameters in that order.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Axis3D GetAxisGeometryWithExtent(ElementId inElementId, out double outXMin, out double outXMax);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void SetAxisGeometry(ElementId inElementId, Axis3D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		void SetAxisGeometryWithExtent(ElementId inElementId, Axis3D inGeometry, double inXMin, double inXMax);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreateAxis(DocumentId inDocumentId, Axis3D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId CreateAxisWithExtent(DocumentId inDocumentId, Axis3D inGeometry, double inXMin, double inXMax);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId PublishAxis(DocumentId inDocumentId, string inDescription, SmartAxis3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetAxisPublishingDefinition(ElementId inElementId, SmartAxis3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartAxis3D GetAxisPublishingDefinition(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<ElementId> GetPlanes(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetPlanesFolder(DocumentId inDocumentId);

		/// <summary>
		/// The three absolute planes are fetched by separate calls, one per coordinate pair. These
		/// three carry only OperationContract.
		/// </summary>
		[OperationContract]
		ElementId GetAbsoluteXYPlane(DocumentId inDocumentId);

		[OperationContract]
		ElementId GetAbsoluteXZPlane(DocumentId inDocumentId);

		[OperationContract]
		ElementId GetAbsoluteYZPlane(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		Plane3D GetPlaneGeometry(ElementId inElementId);

		/// <summary>
		/// Plane extent adds a second pair, giving the order XMin, XMax, YMin, YMax.
		/// SetPlaneGeometryWithExtent and CreatePlaneWithExtent take the four values in the same
		/// order.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		Plane3D GetPlaneGeometryWithExtent(ElementId inElementId, out double outXMin, out double outXMax, out double outYMin, out double outYMax);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void SetPlaneGeometry(ElementId inElementId, Plane3D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		void SetPlaneGeometryWithExtent(ElementId inElementId, Plane3D inGeometry, double inXMin, double inXMax, double inYMin, double inYMax);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreatePlane(DocumentId inDocumentId, Plane3D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId CreatePlaneWithExtent(DocumentId inDocumentId, Plane3D inGeometry, double inXMin, double inXMax, double inYMin, double inYMax);

		/// <summary>
		/// Publishing a plane takes a description and a SmartPlane3D and returns the id used by the
		/// two accessors below.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId PublishPlane(DocumentId inDocumentId, string inDescription, SmartPlane3D inDefinition);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void SetPlanePublishingDefinition(ElementId inElementId, SmartPlane3D inDefinition);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		SmartPlane3D GetPlanePublishingDefinition(ElementId inElementId);

		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetFrames(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId GetFramesFolder(DocumentId inDocumentId);

		/// <summary>
		/// Returns a single ElementId per document, unlike GetFrames, which returns a list.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		ElementId GetAbsoluteFrame(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Frame3D GetFrameGeometry(ElementId inElementId);

		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void SetFrameGeometry(ElementId inElementId, Frame3D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreateFrame(DocumentId inDocumentId, Frame3D inGeometry);

		/// <summary>
		/// Frames repeat the publish, set and get trio, with SmartFrame3D carrying the definition.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId PublishFrame(DocumentId inDocumentId, string inDescription, SmartFrame3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetFramePublishingDefinition(ElementId inElementId, SmartFrame3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartFrame3D GetFramePublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Sections have no plain geometry getter, setter or creator in this contract. There are
		/// only Publish, Set and Get of a SmartSection3D definition.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 80)]
		ElementId PublishSection(DocumentId inDocumentId, string inDescription, SmartSection3D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 80)]
		void SetSectionPublishingDefinition(ElementId inElementId, SmartSection3D inDefinition);

		[AvailableSinceVersion(7, 8, 302, 80)]
		[OperationContract]
		SmartSection3D GetSectionPublishingDefinition(ElementId inElementId);
	}
}
