/*
 * Describes an enumeration value given either as a value of an enumeration named by a Guid, or by
 * reference to an element or to an item of an element. Type says which form is used; the
 * form-specific constructors set the unused fields to Guid.Empty, null or Empty.
 */
using System;

namespace TopSolid.Kernel.Automating
{
    [AvailableSinceVersion(7, 8, 0, 0)]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SmartEnumeration : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartEnumerationType Type;

        /// <title>Enumeration Id</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Guid EnumGuid;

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
        public SmartEnumeration(
            SmartEnumerationType inType,
            Guid inEnumGuid,
            int? inValue,
            ElementId inElementId,
            ItemLabel inItemLabel)
        {
            Type = inType;
            EnumGuid = inEnumGuid;
            Value = inValue;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Basic form: the int is lifted into the nullable Value, so a basic entry built here
        /// always has a value.
        /// </summary>
        public SmartEnumeration(Guid inEnumGuid, int inValue)
        {
            Type = SmartEnumerationType.Basic;
            EnumGuid = inEnumGuid;
            Value = inValue;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Element form: with no enumeration id or value, both are left unset as Guid.Empty and
        /// null.
        /// </summary>
        public SmartEnumeration(ElementId inElementId)
        {
            Type = SmartEnumerationType.Element;
            EnumGuid = Guid.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Item form: as the element form, with the item label filled in.
        /// </summary>
        public SmartEnumeration(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartEnumerationType.Item;
            EnumGuid = Guid.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }
    }
}
