/*
 * Declares 2D geometry access for points, axes and frames in a document, exposed as a WCF service
 * contract and to COM. Each kind follows one pattern. First, list its ids or fetch its folder and
 * absolute reference element by DocumentId. Next, read and write plain geometry (Point2D, Axis2D,
 * Frame2D) by ElementId, or create an element from plain geometry. Alternatively, publish an
 * element from a Smart definition with a description, then read back or replace that definition by
 * the returned id. Occurrence transforms come back as Transform2D.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 6, 0, 0)]
	public interface IGeometries2D
	{
		/// <summary>
		/// Takes the same ElementId as IEntities.GetOccurrenceSource, but returns a Transform2D
		/// instead of an element id.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		Transform2D GetOccurrenceSourceTransform(ElementId inElementId);

		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		Transform2D GetOccurrenceDefinitionTransform(ElementId inElementId);

		/// <summary>
		/// GeometryType is also the return type of IGeometries3D.GetGeometryType, so both contracts
		/// report the kind through one type.
		/// </summary>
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
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId GetAbsoluteOriginPoint(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Point2D GetPointGeometry(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void SetPointGeometry(ElementId inElementId, Point2D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreatePoint(DocumentId inDocumentId, Point2D inGeometry);

		/// <summary>
		/// Publishing takes a description string and a SmartPoint2D rather than a Point2D. The
		/// returned ElementId is what SetPointPublishingDefinition and GetPointPublishingDefinition
		/// accept.
		/// </summary>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId PublishPoint(DocumentId inDocumentId, string inDescription, SmartPoint2D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetPointPublishingDefinition(ElementId inElementId, SmartPoint2D inDefinition);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		SmartPoint2D GetPointPublishingDefinition(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<ElementId> GetAxes(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId GetAxesFolder(DocumentId inDocumentId);

		/// <summary>
		/// The 2D contract offers X and Y absolute axes only. IGeometries3D adds a Z axis.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId GetAbsoluteXAxis(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId GetAbsoluteYAxis(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Axis2D GetAxisGeometry(ElementId inElementId);

		/// <summary>
		/// Axis extent travels as two doubles, XMin then XMax. They are out parameters here and in
		/// parameters on SetAxisGeometryWithExtent and CreateAxisWithExtent, in the same order.
		/// </summary>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		Axis2D GetAxisGeometryWithExtent(ElementId inElementId, out double outXMin, out double outXMax);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void SetAxisGeometry(ElementId inElementId, Axis2D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		void SetAxisGeometryWithExtent(ElementId inElementId, Axis2D inGeometry, double inXMin, double inXMax);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreateAxis(DocumentId inDocumentId, Axis2D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId CreateAxisWithExtent(DocumentId inDocumentId, Axis2D inGeometry, double inXMin, double inXMax);

		/// <summary>
		/// Same publishing shape as points: a description plus a SmartAxis2D definition, returning
		/// the id used by the two definition accessors below.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId PublishAxis(DocumentId inDocumentId, string inDescription, SmartAxis2D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetAxisPublishingDefinition(ElementId inElementId, SmartAxis2D inDefinition);

		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		SmartAxis2D GetAxisPublishingDefinition(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<ElementId> GetFrames(DocumentId inDocumentId);

		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId GetFramesFolder(DocumentId inDocumentId);

		/// <summary>
		/// Returns a single ElementId per document, unlike GetFrames, which returns a list.
		/// </summary>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		ElementId GetAbsoluteFrame(DocumentId inDocumentId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		Frame2D GetFrameGeometry(ElementId inElementId);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void SetFrameGeometry(ElementId inElementId, Frame2D inGeometry);

		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		ElementId CreateFrame(DocumentId inDocumentId, Frame2D inGeometry);

		/// <summary>
		/// Frames follow the same publish, set and get trio, with SmartFrame2D carrying the
		/// definition.
		/// </summary>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId PublishFrame(DocumentId inDocumentId, string inDescription, SmartFrame2D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetFramePublishingDefinition(ElementId inElementId, SmartFrame2D inDefinition);

		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartFrame2D GetFramePublishingDefinition(ElementId inElementId);
	}
}
