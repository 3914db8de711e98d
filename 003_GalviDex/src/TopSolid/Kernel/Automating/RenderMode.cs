using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The mode used for 3D rendering.
    /// </summary>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum RenderMode
    {
        /// <summary>
        /// Wire frame mode.
        /// </summary>
        Wireframe,
        /// <summary>
        /// Gouraud mode.
        /// </summary>
        Gouraud,
        /// <summary>
        /// Gouraud with edges mode.
        /// </summary>
        GouraudWithEdges,
        /// <summary>
        /// Hidden edges mode.
        /// </summary>
        HiddenEdges,
        /// <summary>
        /// Dashed hidden edges mode.
        /// </summary>
        DashedHiddenEdges,
        /// <summary>
        /// Zebra mode.
        /// </summary>
        Zebra,
        /// <summary>
        /// Constant mode.
        /// </summary>
        Constant,
        /// <summary>
        /// Realistic mode.
        /// </summary>
        Realistic,
        /// <summary>
        /// Realistic with edges mode.
        /// </summary>
        RealisticWithEdges,
        /// <summary>
        /// Realistic with effects mode.
        /// </summary>
        RealisticWithEffects,
        /// <summary>
        /// Gouraud with dashed hidden wireframe.
        /// </summary>
        GouraudWithDashedHiddenEdges,
        /// <summary>
        /// Realistic with effects and edges.
        /// </summary>
        RealisticWithEffectsAndEdges,
        /// <summary>
        /// Gouraud with edges and silhouettes.
        /// </summary>
        GouraudWithEdgesAndSilhouettes,
        /// <summary>
        /// Wireframe with hidden edges.
        /// </summary>
        GouraudWithHiddenWireframe,
    }
}
