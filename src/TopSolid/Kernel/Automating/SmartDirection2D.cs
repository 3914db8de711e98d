/*
 * Describes a 2D direction given either as a direction with a help point, or by reference to an
 * element or to an item of an element, with an optional flip. Type names the form in use; the
 * form-specific constructors fill only the fields that form needs and leave the rest null or
 * Empty. DX and DY are basic directions that pair Direction2D.DX and Direction2D.DY with
 * Point2D.P0.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 7, 0, 0)]
    public class SmartDirection2D : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartDirection2DType Type;

        /// <title>Geometry</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Direction2D? Geometry;

        /// <title>Help Point</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Point2D? HelpPoint;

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
        /// Copies each argument as given, so Type and the filled fields may disagree; no check is
        /// made.
        /// </summary>
        public SmartDirection2D(SmartDirection2DType inType, Direction2D? inGeometry, Point2D? inHelpPoint, ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = inType;
            Geometry = inGeometry;
            HelpPoint = inHelpPoint;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Basic form: both the direction and the help point are required here, and IsReversed is
        /// false.
        /// </summary>
        public SmartDirection2D(Direction2D inGeometry, Point2D inHelpPoint)
        {
            Type = SmartDirection2DType.Basic;
            Geometry = inGeometry;
            HelpPoint = inHelpPoint;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
            IsReversed = false;
        }

        /// <summary>
        /// Element form: Geometry and HelpPoint are null, and only the element and the flip carry
        /// data.
        /// </summary>
        public SmartDirection2D(ElementId inElementId, bool inIsReversed)
        {
            Type = SmartDirection2DType.Element;
            Geometry = null;
            HelpPoint = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Item form: like the element form, but with the item label set.
        /// </summary>
        public SmartDirection2D(ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = SmartDirection2DType.Item;
            Geometry = null;
            HelpPoint = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }

        /// <title>X Direction</title>
        public static readonly SmartDirection2D DX = new SmartDirection2D(Direction2D.DX, Point2D.P0);

        /// <title>Y Direction</title>
        public static readonly SmartDirection2D DY = new SmartDirection2D(Direction2D.DY, Point2D.P0);
    }
}
