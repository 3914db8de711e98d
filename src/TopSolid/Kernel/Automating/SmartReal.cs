namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This class represents a smart real.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public class SmartReal : SmartObject
    {
        /// <summary>
        /// Smart real type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SmartRealType Type;

        /// <summary>
        /// Unit type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public UnitType UnitType;

        /// <summary>
        /// Unit symbol
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string UnitSymbol;

        /// <summary>
        /// Value
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? Value;

        /// <summary>
        /// Smart real element identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Smart real item label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Formula
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Formula;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartReal ( SmartRealType inType , UnitType inUnitType , string inUnitSymbol , double? inValue , ElementId inElementId , ItemLabel inItemLabel , string inFormula )
        {
            // Every field is stored as given, so the caller keeps Type consistent with which of
            // Value, ElementId, ItemLabel and Formula are set.
            this.Type = inType;
            this.UnitType = inUnitType;
            this.UnitSymbol = inUnitSymbol;
            this.Value = inValue;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.Formula = inFormula;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartReal ( UnitType inUnitType , double inValue )
        {
            // A basic real holds its value directly; UnitSymbol is left null, so only the unit
            // type describes the value.
            this.Type = SmartRealType.Basic;
            this.UnitType = inUnitType;
            this.UnitSymbol = null;
            this.Value = inValue;
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
            this.Formula = null;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartReal ( ElementId inElementId )
        {
            // The value comes from the element, so Value is null and UnitType is None rather than
            // a chosen unit.
            this.Type = SmartRealType.Element;
            this.UnitType = UnitType.None;
            this.UnitSymbol = null;
            this.Value = null;
            this.ElementId = inElementId;
            this.ItemLabel = ItemLabel.Empty;
            this.Formula = null;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartReal ( ElementId inElementId , ItemLabel inItemLabel )
        {
            // Same as the element case, with the label selecting one item of the element.
            this.Type = SmartRealType.Item;
            this.UnitType = UnitType.None;
            this.UnitSymbol = null;
            this.Value = null;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.Formula = null;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartReal ( UnitType inUnitType , string inFormula )
        {
            // A formula real has no Value; the formula text and its unit type are all that is
            // sent.
            this.Type = SmartRealType.Formula;
            this.UnitType = inUnitType;
            this.UnitSymbol = null;
            this.Value = null;
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
            this.Formula = inFormula;
        }
    }
}
