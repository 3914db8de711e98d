using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Security permission value.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 8, 0, 0)]
    [ComVisible(true)]
    public enum PdmSecurityPermission
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        [EnumMember] Unspecified = 0,

        /// <summary>
        /// Granted.
        /// </summary>
        [EnumMember] Granted,

        /// <summary>
        /// Denied.
        /// </summary>
        [EnumMember] Denied
    }
}
