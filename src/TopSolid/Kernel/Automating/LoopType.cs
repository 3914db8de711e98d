using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the different types of sketch profiles.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum LoopType
    {
        /// <summary>
        /// Indicates an unclassified loop type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no loop type.
        /// </summary>
        [EnumMember] None,

        /// <summary>
        /// Indicates an outer loop type.
        /// </summary>
        [EnumMember] Outer,

        /// <summary>
        /// Indicates an inner loop type.
        /// </summary>
        [EnumMember] Inner,

        /// <summary>
        /// Indicates a loop likely to be an outer contour.
        /// </summary>
        [EnumMember] LikelyOuter,

        /// <summary>
        /// Indicates a loop likely to be an inner contour.
        /// </summary>
        [EnumMember] LikelyInner
    }
}
