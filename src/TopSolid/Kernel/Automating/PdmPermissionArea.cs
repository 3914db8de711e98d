using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the areas of data management permission.
    /// </summary>
    [AvailableSinceVersion(7, 9, 226, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmPermissionArea
    {
        /// <summary>
        /// Represents the area reserved for specific permission.
        /// </summary>
        [EnumMember]
        Object = 0,

        /// <summary>
        /// Not used anymore.
        /// </summary>
        [EnumMember]
        DefaultFolder = 2,

        /// <summary>
        /// It is the same level as object security but then is transmitted to all objects created in a folder.
        /// </summary>
        [EnumMember]
        DefaultObject = 3
    }
}
