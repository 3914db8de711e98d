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
        Wireframe = 0,

        /// <summary>
        /// Specifies that Gouraud shading is used.
        /// </summary>
        Gouraud = 1,

        /// <summary>
        /// Specifies that Gouraud shading with edges is used.
        /// </summary>
        GouraudWithEdges = 2,

        /// <summary>
        /// Specifies that Gouraud shading with hidden edges is used.
        /// </summary>
        HiddenEdges = 3,

        /// <summary>
        /// Specifies that Gouraud shading with dashed hidden edges is used.
        /// </summary>
        DashedHiddenEdges = 4,

        /// <summary>
        /// Specifies Zebra mode is used.
        /// </summary>
        Zebra = 5,

        /// <summary>
        /// Specifies that constant shading is used.
        /// </summary>
        Constant = 6,

        /// <summary>
        /// Specifies that realistic shading and reflection is used.
        /// </summary>
        Realistic = 7,

        /// <summary>
        /// Specifies that realistic shading and reflection with edges is used.
        /// </summary>
        RealisticWithEdges = 8,

        /// <summary>
        /// Specifies that realistic shading, reflection, shadows, textures, halos is used.
        /// </summary>
        RealisticWithEffects = 9,

        /// <summary>
        /// Specifies that Gouraud shading with dashed hidden edges is used.
        /// </summary>
        GouraudWithDashedHiddenEdges = 10,

        /// <summary>
        /// Specifies that realistic shading, reflection, shadows, textures, halos with edges is used.
        /// </summary>
        RealisticWithEffectsAndEdges = 11,

        /// <summary>
        /// Specifies that Gouraud with edges and silhouettes is used.
        /// </summary>
        GouraudWithEdgesAndSilhouettes = 12,

        /// <summary>
        /// Specifies that Gouraud with hidden wireframe is used.
        /// </summary>
        GouraudWithHiddenWireframe = 13
    }
}
