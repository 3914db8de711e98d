/*
 * Describes a 2D axis given either directly as geometry with extents, or by reference to an
 * element or to an item of an element, with a flag to flip it. Type records which form is used and
 * decides which fields hold data; the form-specific constructors leave the other fields null or
 * Empty. OX and OY are basic axes whose extents run from 0 to 1.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 7, 0, 0)]
    public class SmartAxis2D : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartAxis2DType Type;

        /// <title>Geometry</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Axis2D? Geometry;

        /// <title>Extent Min</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? ExtentMin;

        /// <title>Extent Max</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? ExtentMax;

        /// <title>Element</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        /// <title>Item Label</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemLabel ItemLabel;

        /// <title>Is Reversed</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReversed;


        /// <summary>
        /// Sets every field as given without checking that they agree with the type, e.g. an
        /// Element type with geometry set is kept as is.
        /// </summary>
        public SmartAxis2D(SmartAxis2DType inType, Axis2D? inGeometry, double? inExtentMin, double? inExtentMax, ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = inType;
            Geometry = inGeometry;
            ExtentMin = inExtentMin;
            ExtentMax = inExtentMax;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Basic form: the extents stay as given, the element and label are Empty, and the axis is
        /// never reversed.
        /// </summary>
        public SmartAxis2D(Axis2D inGeometry, double inExtentXMin, double inExtentXMax)
        {
            Type = SmartAxis2DType.Basic;
            Geometry = inGeometry;
            ExtentMin = inExtentXMin;
            ExtentMax = inExtentXMax;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
            IsReversed = false;
        }

        /// <summary>
        /// Element form: no geometry or extents, so ExtentMin and ExtentMax are null rather than
        /// zero.
        /// </summary>
        public SmartAxis2D(ElementId inElementId, bool inIsReversed)
        {
            Type = SmartAxis2DType.Element;
            Geometry = null;
            ExtentMin = null;
            ExtentMax = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Item form: as the element form, plus the item label.
        /// </summary>
        public SmartAxis2D(ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = SmartAxis2DType.Item;
            Geometry = null;
            ExtentMin = null;
            ExtentMax = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }

        /// <title>X Axis</title>
        public static readonly SmartAxis2D OX = new SmartAxis2D(Axis2D.OX, 0, 1);

        /// <title>Y Axis</title>
        public static readonly SmartAxis2D OY = new SmartAxis2D(Axis2D.OY, 0, 1);
    }
}
