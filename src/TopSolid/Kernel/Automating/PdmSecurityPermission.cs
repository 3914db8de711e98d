using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the possible permissions.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmSecurityPermission
    {
        /// <summary>
        /// Defines an unspecified permission.
        /// </summary>
        [EnumMember]
        Unspecified = 0,

        /// <summary>
        /// Defines a granted permission.
        /// </summary>
        [EnumMember]
        Granted = 1,

        /// <summary>
        /// Defines a denied permission.
        /// </summary>
        [EnumMember]
        Denied = 2
    }
}
