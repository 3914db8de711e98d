/*
 * Tool gives ToolAndPartBase the revision hooks for tools: the entity name, its description, the
 * ToolRevision row type, its table and the column that links a revision to its tool. A tool has no
 * cascaded command: HasCascaded is false and GetCascadedCommand throws.
 */
using System.Data.Common;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A tool: row of table Tools, numbered by Nr; its revisions are in RCTools.
    /// </summary>
    [DBTable("Tools", KeyName = "Nr")]
    public class Tool : ToolAndPartBase
    {
        public Tool(WTDataProvider wtdp, long activeNr)
            : base(wtdp, activeNr)
        {
        }

        protected override int CutDataListParentValue
        {
            get { return NrAsInt; }
        }

        public override string GetRevisionEntityName()
        {
            return "Tool";
        }

        public override string GetRevisionEntityDescription()
        {
            return Descript;
        }

        public override RevisionBase GetRevisionInstance(WTDataProvider wtdp, int nr)
        {
            return new ToolRevision(wtdp, nr);
        }

        public override string GetRevisionsTableName()
        {
            // A ToolRevision from the parameterless constructor is made only to read its table
            // name, so this follows the DBTable of ToolRevision (RCTools).
            return new ToolRevision().TableName;
        }

        public override string GetRevisionEntityFieldName()
        {
            // Must match the ToolNr field of ToolRevision.
            return "ToolNr";
        }

        public override bool HasCascaded()
        {
            return false;
        }

        public override DbCommand GetCascadedCommand()
        {
            throw new WTEntityException("Error! Tool: the method GetCascadedCommand() must not ever be called!");
        }
    }
}
