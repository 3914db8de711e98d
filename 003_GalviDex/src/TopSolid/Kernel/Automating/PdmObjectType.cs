using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The current type of a PDM object.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 6, 301, 120)]
    [ComVisible(true)]
    public enum PdmObjectType
    {
        /// <summary>
        /// No information is known or can be obtained about current Pdm object type.
        /// </summary>
        [EnumMember] Unknown = 0,
        /// <summary>
        /// Current PDM object is a working project.
        /// </summary>
        [EnumMember] WorkingProject,
        /// <summary>
        /// Current PDM object is a library project.
        /// </summary>
        [EnumMember] LibraryProject,
        /// <summary>
        /// Current PDM object is a resource project.
        /// </summary>
        [EnumMember] ResourceProject,
        /// <summary>
        /// Current PDM object is a folder.
        /// </summary>
        [EnumMember] Folder,
        /// <summary>
        /// Current PDM object is the recycle bin folder.
        /// </summary>
        [EnumMember] RecycleBinFolder,
        /// <summary>
        /// Current PDM object is the template folder.
        /// </summary>
        [EnumMember] TemplatesFolder,
        /// <summary>
        /// Current PDM object is the default shadow  of the template folder.
        /// </summary>
        [EnumMember] TemplatesDefaultFolder,
        /// <summary>
        /// Current PDM object is the favorites folder.
        /// </summary>
        [EnumMember] FavoritesFolder,
        /// <summary>
        /// Current PDM object is the default shadow  of the favorites folder.
        /// </summary>
        [EnumMember] FavoritesDefaultFolder,
        /// <summary>
        /// Current PDM object is an unknown document.
        /// </summary>
        [EnumMember] UnknownDocument,
        /// <summary>
        /// Current PDM object is a TopSolid document.
        /// </summary>
        [EnumMember] TopSolidDocument,
        /// <summary>
        /// Current PDM object is a short-cut.
        /// </summary>
        [EnumMember] Shortcut,
    }
}
