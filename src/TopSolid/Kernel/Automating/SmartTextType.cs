using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different types of smart strings.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartTextType
    {
        /// <summary>
        /// Indicates an unclassified text type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no text type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Indicates a basic text type.
        /// </summary>
        [EnumMember] Basic = 1,

        /// <summary>
        /// Indicates a geometric type.
        /// </summary>
        [EnumMember] Element = 2,

        /// <summary>
        /// Indicates a special formula type.
        /// </summary>
        [EnumMember] Item = 3,

        /// <summary>
        /// Indicates a formula type.
        /// </summary>
        [EnumMember] Formula = 4
    }
}
