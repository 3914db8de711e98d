using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the type of a <see cref="SmartDirection3D"/>.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartDirection3DType
    {
        /// <summary>
        /// No information was known or could be obtained about the smart vector 3D type.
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
        /// This value is defined as the main or current vector 3D of an element.
        /// </summary>
        [EnumMember] Element,
        /// <summary>
        /// This value was selected from a smart vector 3D of a given element item.
        /// </summary>
        [EnumMember] Item,
    }
}
