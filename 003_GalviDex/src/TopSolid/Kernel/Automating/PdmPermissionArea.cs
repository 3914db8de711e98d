using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Defines the area permissions for each Pdm Right.
    /// </summary>
    [AvailableSinceVersion(7, 9, 226, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmPermissionArea
    {
        /// <summary>
        /// Permission is linked with the current PdmObject and no more.
        /// </summary>
        [EnumMember] Object,

        /// <summary>
        /// Permission is linked with the folder and by default to its objects.
        /// </summary>
        [EnumMember] DefaultFolder = 2,

        /// <summary>
        /// Permission is linked with the folder and objects, and for objects new and future (default objects).
        /// </summary>
        [EnumMember] DefaultObject = 3
    }
}
