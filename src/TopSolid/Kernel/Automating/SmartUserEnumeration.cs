/*
 * Describes a user enumeration value given either as a value of an enumeration identified by a
 * DocumentId, or by reference to an element or to an item of an element. It follows
 * SmartEnumeration with a DocumentId in place of a Guid; Type names the form, and the
 * form-specific constructors set the unused fields to DocumentId.Empty, null or Empty.
 */
namespace TopSolid.Kernel.Automating
{
    [AvailableSinceVersion(7, 8, 0, 0)]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SmartUserEnumeration : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartUserEnumerationType Type;

        /// <title>Enumeration Id</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocumentId EnumId;

        /// <title>Value</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? Value;

        /// <title>Element</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        /// <title>Item Label</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemLabel ItemLabel;

        /// <title>Constructor</title>
        public SmartUserEnumeration(
            SmartUserEnumerationType inType,
            DocumentId inEnumId,
            int? inValue,
            ElementId inElementId,
            ItemLabel inItemLabel)
        {
            // Copies all five values as given, with no check against Type.
            Type = inType;
            EnumId = inEnumId;
            Value = inValue;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Basic form: the int becomes a non-null Value.
        /// </summary>
        public SmartUserEnumeration(DocumentId inEnumId, int inValue)
        {
            Type = SmartUserEnumerationType.Basic;
            EnumId = inEnumId;
            Value = inValue;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Element form: the enumeration id and value are unset, as DocumentId.Empty and null.
        /// </summary>
        public SmartUserEnumeration(ElementId inElementId)
        {
            Type = SmartUserEnumerationType.Element;
            EnumId = DocumentId.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Item form: as the element form, plus the item label.
        /// </summary>
        public SmartUserEnumeration(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartUserEnumerationType.Item;
            EnumId = DocumentId.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }
    }
}
