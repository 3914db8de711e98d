using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The different types of surface.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SurfaceType
    {
        /// <summary>
        /// No information was known or could be obtained about the surface type.
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// This surface type is undefined.
        /// </summary>
        [EnumMember] None,
        /// <summary>
        /// A plane.
        /// </summary>
        [EnumMember] Plane,
        /// <summary>
        /// A cylinder.
        /// </summary>
        [EnumMember] Cylinder,
        /// <summary>
        /// A cone.
        /// </summary>
        [EnumMember] Cone,
        /// <summary>
        /// A sphere.
        /// </summary>
        [EnumMember] Sphere,
        /// <summary>
        /// A torus.
        /// </summary>
        [EnumMember] Torus,
        /// <summary>
        /// An extruded surface.
        /// </summary>
        [EnumMember] Extruded,
        /// <summary>
        /// A revolved surface.
        /// </summary>
        [EnumMember] Revolved,
        /// <summary>
        /// An offset surface.
        /// </summary>
        [EnumMember] Offset,
        /// <summary>
        /// A B-Spline.
        /// </summary>
        [EnumMember] BSpline,
    }
}
