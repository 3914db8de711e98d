using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different types of smart 2D frames.
    /// </summary>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartFrame2DType
    {
        /// <summary>
        /// Indicates an unclassified 2D frame type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no 2D frame type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Indicates a basic 2D frame type.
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
