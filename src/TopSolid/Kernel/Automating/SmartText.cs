/*
 * Describes a text given either as a value, by reference to an element or to an item of an
 * element, or as a formula. Type names the form; the form-specific constructors fill only their
 * own fields and set the rest to null or Empty.
 */
namespace TopSolid.Kernel.Automating
{
    [AvailableSinceVersion(7, 8, 0, 0)]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SmartText : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartTextType Type;

        /// <title>Value</title>
        /// <remarks>In case of an external or basic reference.</remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value;

        /// <title>Element</title>
        /// <remarks>In case of an internal reference to an element.</remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        /// <title>Item Label</title>
        /// <remarks>In case of an internal reference to an item.</remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemLabel ItemLabel;

        /// <title>Formula</title>
        /// <remarks>In case of an input of type 'formula'.</remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Formula;

        /// <title>Constructor</title>
        public SmartText(
                    SmartTextType inType,
                    string inValue,
                    ElementId inElementId,
                    ItemLabel inItemLabel,
                    string inFormula)
        {
            // This is the only constructor that can set Formula; nothing checks that the values
            // match Type.
            Type = inType;
            Value = inValue;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            Formula = inFormula;
        }

        /// <summary>
        /// Basic form: the string is kept as Value, null included, and Formula is null.
        /// </summary>
        public SmartText(string inValue)
        {
            Type = SmartTextType.Basic;
            Value = inValue;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
            Formula = null;
        }

        /// <summary>
        /// Element form: Value and Formula are null, so only ElementId carries data.
        /// </summary>
        public SmartText(ElementId inElementId)
        {
            Type = SmartTextType.Element;
            Value = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
            Formula = null;
        }

        /// <summary>
        /// Item form: like the element form, with the item label added.
        /// </summary>
        public SmartText(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartTextType.Item;
            Value = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            Formula = null;
        }
    }
}
