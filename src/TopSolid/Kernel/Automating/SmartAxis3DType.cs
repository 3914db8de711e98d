using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different types of smart 3D axis.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartAxis3DType
    {
        /// <summary>
        /// Indicates an unclassified 3D axis type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no 3D axis type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Indicates a basic 3D axis type.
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
