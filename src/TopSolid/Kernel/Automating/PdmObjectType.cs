using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists all available type of PDM element.
    /// </summary>
    [AvailableSinceVersion(7, 6, 301, 120)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmObjectType
    {
        /// <summary>
        /// The object is Unknown.
        /// </summary>
        [EnumMember] Unknown = 0,

        /// <summary>
        /// The object belongs to a 'WorkingProject'.
        /// </summary>
        [EnumMember] WorkingProject,

        /// <summary>
        /// The object belongs to a 'LibraryProject'.
        /// </summary>
        [EnumMember] LibraryProject,

        /// <summary>
        /// The object belongs to a 'ResourceProject'.
        /// </summary>
        [EnumMember] ResourceProject,

        /// <summary>
        /// The object is a 'Folder'.
        /// </summary>
        [EnumMember] Folder,

        /// <summary>
        /// The object is the 'RecycleBinFolder'.
        /// </summary>
        [EnumMember] RecycleBinFolder,

        /// <summary>
        /// The object is the 'Templates' folder.
        /// </summary>
        [EnumMember] TemplatesFolder,

        /// <summary>
        /// The object is the 'Templates Default' folder.
        /// </summary>
        [EnumMember] TemplatesDefaultFolder,

        /// <summary>
        /// The object is the 'Favorites' folder.
        /// </summary>
        [EnumMember] FavoritesFolder,

        /// <summary>
        /// The object is the 'Favorites Default' folder.
        /// </summary>
        [EnumMember] FavoritesDefaultFolder,

        /// <summary>
        /// The object is a 'Document'.
        /// </summary>
        [EnumMember] UnknownDocument,

        /// <summary>
        /// The object is a 'TopSolidDocument'.
        /// </summary>
        [EnumMember] TopSolidDocument,

        /// <summary>
        /// The object is a 'Shortcut'.
        /// </summary>
        [EnumMember] Shortcut
    }
}
