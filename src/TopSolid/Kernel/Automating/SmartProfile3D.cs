/*
 * Describes a 3D profile that can only be given by reference, to an element or to an item of an
 * element, with a flag to reverse it. It holds no geometry; Type names the form, and the
 * element-form constructor leaves ItemLabel Empty.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 7, 0, 0)]
    public class SmartProfile3D : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartProfile3DType Type;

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
        /// Copies all four values as given, without checking them against Type.
        /// </summary>
        public SmartProfile3D(SmartProfile3DType inType, ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = inType;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Element form: only the element and the flip are set; the label is Empty.
        /// </summary>
        public SmartProfile3D(ElementId inElementId, bool inIsReversed)
        {
            Type = SmartProfile3DType.Element;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Item form: the label names the item of the element.
        /// </summary>
        public SmartProfile3D(ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = SmartProfile3DType.Item;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }
    }
}
