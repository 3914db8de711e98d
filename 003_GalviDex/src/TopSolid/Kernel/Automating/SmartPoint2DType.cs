using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the type of a <see cref="SmartPoint2D"/>.
    /// </summary>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartPoint2DType
    {
        /// <summary>
        /// No information was known or could be obtained about the smart point 2D type.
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
        /// This value is defined as the main or current point 2D of an element.
        /// </summary>
        [EnumMember] Element,
        /// <summary>
        /// This point 2D value is explicitly defined by the user.
        /// </summary>
        [EnumMember] Item,
    }
}
