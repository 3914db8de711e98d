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
        [EnumMember]
        Wireframe,
        /// <summary>
        /// Gouraud mode.
        /// </summary>
        [EnumMember]
        Gouraud,
        /// <summary>
        /// Gouraud with edges mode.
        /// </summary>
        [EnumMember]
        GouraudWithEdges,
        /// <summary>
        /// Hidden edges mode.
        /// </summary>
        [EnumMember]
        HiddenEdges,
        /// <summary>
        /// Dashed hidden edges mode.
        /// </summary>
        [EnumMember]
        DashedHiddenEdges,
        /// <summary>
        /// Zebra mode.
        /// </summary>
        [EnumMember]
        Zebra,
        /// <summary>
        /// Constant mode.
        /// </summary>
        [EnumMember]
        Constant,
        /// <summary>
        /// Realistic mode.
        /// </summary>
        [EnumMember]
        Realistic,
        /// <summary>
        /// Realistic with edges mode.
        /// </summary>
        [EnumMember]
        RealisticWithEdges,
        /// <summary>
        /// Realistic with effects mode.
        /// </summary>
        [EnumMember]
        RealisticWithEffects,
        /// <summary>
        /// Gouraud with dashed hidden wireframe.
        /// </summary>
        [EnumMember]
        GouraudWithDashedHiddenEdges,
        /// <summary>
        /// Realistic with effects and edges.
        /// </summary>
        [EnumMember]
        RealisticWithEffectsAndEdges,
        /// <summary>
        /// Gouraud with edges and silhouettes.
        /// </summary>
        [EnumMember]
        GouraudWithEdgesAndSilhouettes,
        /// <summary>
        /// Wireframe with hidden edges.
        /// </summary>
        [EnumMember]
        GouraudWithHiddenWireframe,
    }
}
