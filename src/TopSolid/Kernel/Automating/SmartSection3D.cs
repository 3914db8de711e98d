/*
 * Describes a 3D section given by reference to an element or to an item of an element, with no
 * geometry of its own and no reverse flag. Type names the form, and ItemLabel is Empty in the
 * element form.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 7, 0, 0)]
    public class SmartSection3D : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartSection3DType Type;

        /// <title>Element</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        /// <title>Item Label</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Copies the three values as given, without checking them against Type.
        /// </summary>
        public SmartSection3D(SmartSection3DType inType, ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = inType;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Element form: the label is left Empty.
        /// </summary>
        public SmartSection3D(ElementId inElementId)
        {
            Type = SmartSection3DType.Element;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Item form: the label names the item of the element.
        /// </summary>
        public SmartSection3D(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartSection3DType.Item;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }
    }
}
