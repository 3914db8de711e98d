using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// A value tagged with its unit type and symbol. Nothing here converts between units.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 9, 0, 0)]
    [ComVisible(true)]
    public struct Real
    {
        /// <summary>
        /// Creates a real number from a unit and a value.
        /// </summary>
        /// <param name="inUnitType">The unit of the real number to create</param>
        /// <param name="inUnitSymbol">The unit symbol of the real number to create</param>
        /// <param name="inValue">The value of the real number to create</param>
        public Real(UnitType inUnitType, string inUnitSymbol, double inValue)
        {
            // The symbol is stored as given and is not checked against the unit type.
            UnitType = inUnitType;
            UnitSymbol = inUnitSymbol;
            Value = inValue;
        }

        /// <summary>
        /// The unit of the real number.
        /// </summary>
        [DataMember]
        public UnitType UnitType;
        /// <summary>
        /// The symbol of the unit.
        /// </summary>
        [DataMember]
        public string UnitSymbol;
        /// <summary>
        /// The value of the real number.
        /// </summary>
        [DataMember]
        public double Value;
    }
}
