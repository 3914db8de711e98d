/*
 * Carries a floating-point value together with the unit type and unit symbol it is expressed in,
 * as one serialisable record.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [AvailableSinceVersion(7, 9, 0, 0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct Real
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitType UnitType;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitSymbol;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value;

        /// <summary>
        /// Stores all three as given; nothing checks that the symbol matches the unit type, and a
        /// null symbol is kept.
        /// </summary>
        public Real(UnitType inUnitType, string inUnitSymbol, double inValue)
        {
            UnitType = inUnitType;
            UnitSymbol = inUnitSymbol;
            Value = inValue;
        }
    }
}
