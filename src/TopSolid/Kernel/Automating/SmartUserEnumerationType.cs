using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different types of smart user enumerations.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartUserEnumerationType
    {
        /// <summary>
        /// Indicates an unclassified user enumeration type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no user enumeration type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Indicates a basic user enumeration type.
        /// </summary>
        [EnumMember] Basic = 1,

        /// <summary>
        /// Indicates a geometric type.
        /// </summary>
        [EnumMember] Element = 2,

        /// <summary>
        /// Indicates a special formula type.
        /// </summary>
        [EnumMember] Item = 3
    }
}
