using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the type of a <see cref="SmartReal"/>.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartRealType
    {
        /// <summary>
        /// No information was known or could be obtained about the smart real type.
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// No type has been determined.
        /// </summary>
        [EnumMember] None,
        /// <summary>
        /// This value is not defined by any entity : its value can be modified by the user.
        /// </summary>
        [EnumMember] Basic,
        /// <summary>
        /// This value is defined as the main or current real of an element.
        /// </summary>
        [EnumMember] Element,
        /// <summary>
        /// This real value is explicitly defined by the user.
        /// </summary>
        [EnumMember] Item,
        /// <summary>
        /// This value is obtained by evaluating the given formula.
        /// </summary>
        [EnumMember] Formula,
    }
}
