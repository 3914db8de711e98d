using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Defines the possible types for a shape.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum ShapeType
    {
        /// <summary>
        /// Indicates an unclassified shape type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates an empty shape type.
        /// </summary>
        [EnumMember] Empty,

        /// <summary>
        /// Indicates a sheet shape type.
        /// </summary>
        [EnumMember] Sheet,

        /// <summary>
        /// Indicates a solid shape type.
        /// </summary>
        [EnumMember] Solid
    }
}
