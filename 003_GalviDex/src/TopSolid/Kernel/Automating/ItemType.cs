using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Type of items to be asked by user.
    /// </summary>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [DataContract]
    [ComVisible(true)]
    public enum ItemType
    {
        /// <summary>
        /// Not to be used.
        /// </summary>
        [EnumMember] None = (byte)'\0',

        /// <summary>
        /// A sketch vertex.
        /// </summary>
        [EnumMember] SketchVertex = (byte)'v',

        /// <summary>
        /// A sketch segment.
        /// </summary>
        [EnumMember] SketchSegment = (byte)'s',

        /// <summary>
        /// A sketch surface.
        /// </summary>
        [EnumMember] SketchSurface = (byte)'f',

        /// <summary>
        /// A sketch profile.
        /// </summary>
        [EnumMember] SketchProfile = (byte)'p',

        /// <summary>
        /// A sketch group.
        /// </summary>
        [EnumMember] SketchGroup = (byte)'g',

        /// <summary>
        /// An element.
        /// <remarks>Not to be used as an user answer.</remarks>
        /// </summary>
        [EnumMember] SketchBlock = (byte)'b',

        /// <summary>
        /// A sketch section.
        /// </summary>
        [EnumMember] SketchSection = (byte)'z',

        /// <summary>
        /// A shape vertex.
        /// </summary>
        [EnumMember] ShapeVertex = (byte)'V',

        /// <summary>
        /// A shape edge.
        /// </summary>
        [EnumMember] ShapeEdge = (byte)'E',

        /// <summary>
        /// A shape face.
        /// </summary>
        [EnumMember] ShapeFace = (byte)'F',
    }
}
