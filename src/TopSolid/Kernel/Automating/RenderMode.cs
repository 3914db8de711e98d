using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different render modes.
    /// </summary>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum RenderMode
    {
        /// <summary>
        /// Specifies that wireframe is used.
        /// </summary>
        [EnumMember]
        Wireframe = 0,

        /// <summary>
        /// Specifies that Gouraud shading is used.
        /// </summary>
        [EnumMember]
        Gouraud = 1,

        /// <summary>
        /// Specifies that Gouraud shading with edges is used.
        /// </summary>
        [EnumMember]
        GouraudWithEdges = 2,

        /// <summary>
        /// Specifies that Gouraud shading with hidden edges is used.
        /// </summary>
        [EnumMember]
        HiddenEdges = 3,

        /// <summary>
        /// Specifies that Gouraud shading with dashed hidden edges is used.
        /// </summary>
        [EnumMember]
        DashedHiddenEdges = 4,

        /// <summary>
        /// Specifies Zebra mode is used.
        /// </summary>
        [EnumMember]
        Zebra = 5,

        /// <summary>
        /// Specifies that constant shading is used.
        /// </summary>
        [EnumMember]
        Constant = 6,

        /// <summary>
        /// Specifies that realistic shading and reflection is used.
        /// </summary>
        [EnumMember]
        Realistic = 7,

        /// <summary>
        /// Specifies that realistic shading and reflection with edges is used.
        /// </summary>
        [EnumMember]
        RealisticWithEdges = 8,

        /// <summary>
        /// Specifies that realistic shading, reflection, shadows, textures, halos is used.
        /// </summary>
        [EnumMember]
        RealisticWithEffects = 9,

        /// <summary>
        /// Specifies that Gouraud shading with dashed hidden edges is used.
        /// </summary>
        [EnumMember]
        GouraudWithDashedHiddenEdges = 10,

        /// <summary>
        /// Specifies that realistic shading, reflection, shadows, textures, halos with edges is used.
        /// </summary>
        [EnumMember]
        RealisticWithEffectsAndEdges = 11,

        /// <summary>
        /// Specifies that Gouraud with edges and silhouettes is used.
        /// </summary>
        [EnumMember]
        GouraudWithEdgesAndSilhouettes = 12,

        /// <summary>
        /// Specifies that Gouraud with hidden wireframe is used.
        /// </summary>
        [EnumMember]
        GouraudWithHiddenWireframe = 13
    }
}
