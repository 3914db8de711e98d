using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the different shape item types.
    /// </summary>
    [AvailableSinceVersion(7, 10, 300, 60)]
    [DataContract]
    [ComVisible(true)]
    public enum ItemType
    {
        /// <summary>
        /// Defines an 'None' shape item type.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Defines an 'Sketch vertex' shape item type.
        /// </summary>
        [EnumMember] SketchVertex = 118,

        /// <summary>
        /// Defines an 'Sketch segment' shape item type.
        /// </summary>
        [EnumMember] SketchSegment = 115,

        /// <summary>
        /// Defines an 'sketch surface' shape item type.
        /// </summary>
        [EnumMember] SketchSurface = 102,

        /// <summary>
        /// Defines an 'sketch profile' shape item type.
        /// </summary>
        [EnumMember] SketchProfile = 112,

        /// <summary>
        /// Defines an 'sketch group' shape item type.
        /// </summary>
        [EnumMember] SketchGroup = 103,

        /// <summary>
        /// Defines an 'sketch block' shape item type.
        /// </summary>
        [EnumMember] SketchBlock = 98,

        /// <summary>
        /// Defines an 'sketch section' shape item type.
        /// </summary>
        [EnumMember] SketchSection = 122,

        /// <summary>
        /// Defines an 'Shape vertex' shape item type.
        /// </summary>
        [EnumMember] ShapeVertex = 86,

        /// <summary>
        /// Defines an 'Shape edge' shape item type.
        /// </summary>
        [EnumMember] ShapeEdge = 69,

        /// <summary>
        /// Defines an 'Shape face' shape item type.
        /// </summary>
        [EnumMember] ShapeFace = 70
    }
}
