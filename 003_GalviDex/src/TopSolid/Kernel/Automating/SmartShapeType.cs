using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the type of a <see cref="SmartShape"/>.
    /// </summary>
    [AvailableSinceVersion(7, 8, 302, 80)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartShapeType
    {
        /// <summary>
        /// No information was known or could be obtained about the SmartShape type.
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
        /// This value is defined as the main or current shape of an element.
        /// </summary>
        [EnumMember] Element,
    }
}
