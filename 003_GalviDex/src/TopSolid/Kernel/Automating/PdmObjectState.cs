using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The current state of a PDM object.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmObjectState
    {
        /// <summary>
        /// No valid state was detected : no information was known or could be obtained about current Pdm object state.
        /// </summary>
        [EnumMember] Default = 0,
        /// <summary>
        /// Current PDM object is present in folders but is not in a modifiable state nor is it locked.
        /// </summary>
        [EnumMember] CheckedIn,
        /// <summary>
        /// Current PDM object is locked for exclusive modification and cannot be modified by any other user or even by a cloud of the current user.
        /// </summary>
        [EnumMember] ExclusiveModification,
        /// <summary>
        /// Current PDM object is opened for modification and is in a multiple state of modification : it can be modified by its creator, and also by other users if they are included in a same cloud of modification.
        /// </summary>
        [EnumMember] MultipleModification,
        /// <summary>
        /// Current Pdm object is not up-to-date because it has been modified, updated, cut and paste, or dragged and dropped.
        /// </summary>
        [EnumMember] IsLockedBecauseModifiedData,
        /// <summary>
        /// Current PDM object is newly created but it is not present in any folder.
        /// <remarks>As long as it is not checked in, it can only be test modification.</remarks>
        /// </summary>
        [EnumMember] New,
        /// <summary>
        /// Current PDM object is temporarily locked exclusively for its immediate deletion.
        /// </summary>
        [EnumMember] LockedBecauseToDelete,
        /// <summary>
        /// Current PDM object has been scheduled for deletion : the delete operation cannot be undone.
        /// </summary>
        [EnumMember] ToDelete,
        /// <summary>
        /// Current PDM object has been actually deleted and remains as empty shell for future use.
        /// </summary>
        [EnumMember] Deleted,
        /// <summary>
        /// Current PDM object is temporarily locked exclusively because it is being dragged.
        /// </summary>
        [EnumMember] LockedBecauseBeingDragged,
        /// <summary>
        /// Current PDM object has been dragged and dropped in another folder and is not up-to-date in the current folder.
        /// </summary>
        [EnumMember] NotUpToDateBecauseDraggedAndDropped,
        /// <summary>
        /// Current Pdm object has been scheduled for irreversible deletion : the delete operation cannot be undone.
        /// </summary>
        [EnumMember] ToAnnihilate,
        /// <summary>
        /// Current PDM object is temporarily locked exclusively for its irreversible immediate deletion.
        /// </summary>
        [EnumMember] LockedBecauseToAnnihilate,
        /// <summary>
        /// Current PDM object is in the LifeCycle Validated State.
        /// </summary>
        /// <remarks>As long as it is in the LifeCycle Validated State, its can only be modified by its creator through test modifications with no possible saving.</remarks>
        [EnumMember] Validated,
        /// <summary>
        /// Current PDM object is in the lifecycle Obsolete State.
        /// </summary>
        /// <remarks>As long as it is in the LifeCycle Obsolete State, its can only be opened exclusively and modified by its creator through test modifications with no possible saving.</remarks>
        [EnumMember] Obsolete,
    }
}
