using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different surface types.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SurfaceType
    {
        /// <summary>
        /// Indicates an unclassified surface type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no surface type.
        /// </summary>
        [EnumMember] None,

        /// <summary>
        /// Indicates a plane surface type.
        /// </summary>
        [EnumMember] Plane,

        /// <summary>
        /// Indicates a cylinder surface type.
        /// </summary>
        [EnumMember] Cylinder,

        /// <summary>
        /// Indicates a cone surface type.
        /// </summary>
        [EnumMember] Cone,

        /// <summary>
        /// Indicates a sphere surface type.
        /// </summary>
        [EnumMember] Sphere,

        /// <summary>
        /// Indicates a torus surface type.
        /// </summary>
        [EnumMember] Torus,

        /// <summary>
        /// Indicates an extruded surface type.
        /// </summary>
        [EnumMember] Extruded,

        /// <summary>
        /// Indicates a revolved surface type.
        /// </summary>
        [EnumMember] Revolved,

        /// <summary>
        /// Indicates an offset surface type.
        /// </summary>
        [EnumMember] Offset,

        /// <summary>
        /// Indicates a 'Bspline' surface type.
        /// </summary>
        [EnumMember] BSpline
    }
}
