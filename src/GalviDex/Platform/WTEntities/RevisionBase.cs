using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Revision states, the IDs of table RCStates.
    /// </summary>
    public enum RevisionStates
    {
        Edit = 1
    }

    /// <summary>
    /// One revision of a revisioned entity: a row of the entity's revisions table, whose
    /// ChangeToState is the state the revision put the entity in.
    /// </summary>
    public abstract class RevisionBase : WTEntity
    {
        public RevisionBase()
        {
        }

        public RevisionBase(WTDataProvider wtdp, long nr)
            : base(wtdp, nr)
        {
        }

        [DBFieldInt]
        public int Revision { get; set; }

        [DBFieldShort]
        public short ChangeToState { get; set; }
    }

    [DBTable("RCParts", "ID", KeyName = "ID")]
    public class PartRevision : RevisionBase
    {
        public PartRevision()
        {
        }

        public PartRevision(WTDataProvider wtdp, long nr)
            : base(wtdp, nr)
        {
        }

        [DBFieldInt]
        public int PartID { get; set; }
    }

    [DBTable("RCTools", "ID", KeyName = "ID")]
    public class ToolRevision : RevisionBase
    {
        public ToolRevision()
        {
        }

        public ToolRevision(WTDataProvider wtdp, long nr)
            : base(wtdp, nr)
        {
        }

        [DBFieldLong]
        public long ToolNr { get; set; }
    }
}
