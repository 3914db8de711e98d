/*
 * Describes a 2D point given either as a point, or by reference to an element or to an item of an
 * element. Type names the form and decides whether Geometry or the element and label carry data;
 * the form-specific constructors set the other fields to null or Empty. P0 wraps Point2D.P0 as a
 * basic point.
 */
namespace TopSolid.Kernel.Automating
{
    [AvailableSinceVersion(7, 7, 0, 0)]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SmartPoint2D : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartPoint2DType Type;

        /// <title>Geometry</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Point2D? Geometry;

        /// <title>Element</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        /// <title>Item Label</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Copies the four arguments as given, with no check that they fit Type.
        /// </summary>
        public SmartPoint2D(SmartPoint2DType inType, Point2D? inGeometry, ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = inType;
            Geometry = inGeometry;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Basic form: the point is stored and both references are Empty.
        /// </summary>
        public SmartPoint2D(Point2D inGeometry)
        {
            Type = SmartPoint2DType.Basic;
            Geometry = inGeometry;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Element form: Geometry is null and the label is Empty.
        /// </summary>
        public SmartPoint2D(ElementId inElementId)
        {
            Type = SmartPoint2DType.Element;
            Geometry = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Item form: null geometry.
        /// </summary>
        public SmartPoint2D(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartPoint2DType.Item;
            Geometry = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <title>Origin 2D</title>
        public static readonly SmartPoint2D P0 = new SmartPoint2D(Point2D.P0);
    }
}
