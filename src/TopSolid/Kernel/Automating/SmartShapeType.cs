using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different types of smart shapes.
    /// </summary>
    [AvailableSinceVersion(7, 8, 302, 80)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartShapeType
    {
        /// <summary>
        /// Indicates an unclassified shape type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no shape type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Indicates a basic shape type.
        /// </summary>
        [EnumMember] Basic = 1,

        /// <summary>
        /// Indicates an element shape type.
        /// </summary>
        [EnumMember] Element = 2
    }
}
