using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different types of smart 3D frames.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartFrame3DType
    {
        /// <summary>
        /// Indicates an unclassified 3D frame type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no 3D frame type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Indicates a basic 3D frame type.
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
