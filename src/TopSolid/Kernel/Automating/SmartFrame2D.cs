/*
 * Describes a 2D frame given either directly as a frame with X and Y extents, or by reference to
 * an element or to an item of an element. Type names the form; each form-specific constructor
 * fills the fields of that form and sets the rest to null or Empty, so Type should be checked
 * before Geometry or the extents are read. OXY is a basic frame built from Frame2D.OXY, with both
 * extents running from 0 to 1.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 7, 0, 0)]
    public class SmartFrame2D : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartFrame2DType Type;

        /// <title>Geometry</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Frame2D? Geometry;

        /// <title>Extent X Min</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? ExtentXMin;

        /// <title>Extent X Max</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? ExtentXMax;

        /// <title>Extent Y Min</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? ExtentYMin;

        /// <title>Extent Y Max</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? ExtentYMax;

        /// <title>Element</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        /// <title>Item Label</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Stores all eight values as given; it neither checks them against Type nor checks that
        /// each minimum is below its maximum.
        /// </summary>
        public SmartFrame2D(SmartFrame2DType inType, Frame2D? inGeometry,
            double? inExtentXMin, double? inExtentXMax, double? inExtentYMin, double? inExtentYMax,
            ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = inType;
            Geometry = inGeometry;
            ExtentXMin = inExtentXMin;
            ExtentXMax = inExtentXMax;
            ExtentYMin = inExtentYMin;
            ExtentYMax = inExtentYMax;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Basic form: the four extents are taken as given, e.g. 0, 1, 0, 1 for OXY, and the
        /// element and label are Empty.
        /// </summary>
        public SmartFrame2D(Frame2D inGeometry, double inExtentXMin, double inExtentXMax, double inExtentYMin, double inExtentYMax)
        {
            Type = SmartFrame2DType.Basic;
            Geometry = inGeometry;
            ExtentXMin = inExtentXMin;
            ExtentXMax = inExtentXMax;
            ExtentYMin = inExtentYMin;
            ExtentYMax = inExtentYMax;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Element form: the frame and all four extents are null, not zero.
        /// </summary>
        public SmartFrame2D(ElementId inElementId)
        {
            Type = SmartFrame2DType.Element;
            Geometry = null;
            ExtentXMin = null;
            ExtentXMax = null;
            ExtentYMin = null;
            ExtentYMax = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Item form: the same nulls as the element form, with the item label also set.
        /// </summary>
        public SmartFrame2D(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartFrame2DType.Item;
            Geometry = null;
            ExtentXMin = null;
            ExtentXMax = null;
            ExtentYMin = null;
            ExtentYMax = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <title>Origin 2D</title>
        public static readonly SmartFrame2D OXY = new SmartFrame2D(Frame2D.OXY, 0, 1, 0, 1);
    }
}
