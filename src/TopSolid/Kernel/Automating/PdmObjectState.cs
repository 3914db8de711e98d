using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the possible states during an object life in PDM.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmObjectState
    {
        /// <summary>
        /// Default state. Depends on the project type.
        /// </summary>
        [EnumMember]
        Default,

        /// <summary>
        /// 'Checked in' state for a file into a library project.
        /// </summary>
        [EnumMember]
        CheckedIn,

        /// <summary>
        /// 'Exclusive modification' state for file. An exclusive modification is in progress.
        /// </summary>
        [EnumMember]
        ExclusiveModification,

        /// <summary>
        /// 'Multiple modification' state for file. A multiple modification is in progress.
        /// </summary>
        [EnumMember]
        MultipleModification,

        /// <summary>
        /// 'Locked because modified data' state for file. The file data has been modified since the 'Check in'.
        /// </summary>
        [EnumMember]
        IsLockedBecauseModifiedData,

        /// <summary>
        /// 'New' state for file. This file is new: at present, the 'Check in' has not been done.
        /// </summary>
        [EnumMember]
        New,

        /// <summary>
        /// 'LockedBecauseToDelete' state for file. A 'Delete' command happened earlier on.
        /// </summary>
        [EnumMember]
        LockedBecauseToDelete,

        /// <summary>
        /// 'ToDelete' state for file. The file will be deleted at the next 'Take out' into working project.
        /// </summary>
        [EnumMember]
        ToDelete,

        /// <summary>
        /// 'Deleted' state for file. The file has been deleted.
        /// </summary>
        [EnumMember]
        Deleted,

        /// <summary>
        /// 'LockedBecauseBeingDragged' state for file. A 'Drag and Drop' happened earlier on.
        /// </summary>
        [EnumMember]
        LockedBecauseBeingDragged,

        /// <summary>
        /// 'NotUpToDateBecauseDraggedAndDropped' state for file. A 'Drag and Drop' happened earlier on, the data
        /// are not up to date.
        /// </summary>
        [EnumMember]
        NotUpToDateBecauseDraggedAndDropped,

        /// <summary>
        /// 'ToAnnihilate' state for file. The file will be annihilated at the next 'Check in' into library project.
        /// </summary>
        [EnumMember]
        ToAnnihilate,

        /// <summary>
        /// 'LockedBecauseToAnnihilate' state for file. An 'Annihilate' command happened earlier on.
        /// </summary>
        [EnumMember]
        LockedBecauseToAnnihilate,

        /// <summary>
        /// 'Validate' state for file.
        /// </summary>
        [EnumMember]
        Validated,

        /// <summary>
        /// 'Obsolete' state for file.
        /// </summary>
        [EnumMember]
        Obsolete
    }
}
