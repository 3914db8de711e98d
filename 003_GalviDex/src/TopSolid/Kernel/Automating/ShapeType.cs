using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The different types of shape.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum ShapeType
    {
        /// <summary>
        /// No information was known or could be obtained about the shape type.
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// This shape has no edges.
        /// </summary>
        [EnumMember] Empty,
        /// <summary>
        /// This shape has faces adjoining its edges.
        /// </summary>
        [EnumMember] Sheet,
        /// <summary>
        /// This shape encloses a volume.
        /// </summary>
        [EnumMember] Solid,
    }
}
