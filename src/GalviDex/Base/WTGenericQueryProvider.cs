namespace GalviDex.Base
{
    /// <summary>
    /// SQL common to the dialects. Each *_Query template takes the dialect's piece of SQL from the
    /// provider that overrides the public query; values come in as @parameters.
    /// </summary>
    public abstract class WTGenericQueryProvider
    {
        public abstract string S_NCOFMultiUse(string fullFileName);
        public abstract string S_LocationsTreeView();
        public abstract string S_NCGetObjectType();
        public abstract string S_FindJob();
        public abstract string S_FindJobMaster();
        public abstract string S_ToolDuplosUsage();
        protected abstract string S_NCObjectsFilesList(int AppUserId, int NCFolderNr, string excludeRC, string includeExcludeNCOTs, int? IntServerType = null, int? NotNCOFNr = null);
        protected abstract string S_BuildBLOBSizeSQLString_token_tpl { get; }
        protected abstract string ValueIfNull(string field, object value);
        protected abstract string toolSizeQPart();
        public abstract string S_PartListQuery(long toolNr);
        protected abstract string S_NCMachines_DBMSpecific { get; }
        protected abstract string S_NCObjectTypes_DBMSpecific { get; }
        protected abstract string S_NetCalc_CheckStock_DBMSpecific { get; }
        public abstract string S_LastGenericWSIndex(string NewGenericNamePrefix);
        public abstract string U_ToolDuplosMeasured();
        public abstract string U_ToolDuplosLastUsed();

        /// <summary>
        /// Numbers of the expert programs (WTE&lt;Nr&gt;) offered in the expert list.
        /// </summary>
        public string S_ExpertSelectForm()
        {
            return "SELECT Nr FROM Experts ORDER BY Nr";
        }

        /// <summary>
        /// The NC files of a folder as the user sees them. excludeRCState leaves out the files in
        /// that revision state; NCOTNrs keeps only these object types, or leaves them out when
        /// excludeNCOTs is set.
        /// </summary>
        public string S_NCObjectsFilesList(int AppUserId, int NCFolderNr, int? excludeRCState, int[] NCOTNrs, bool excludeNCOTs, int? IntServerType = null, int? NotNCOFNr = null)
        {
            return S_NCObjectsFilesList(AppUserId, NCFolderNr,
                excludeRCState.HasValue ? string.Format("AND RCState <> {0}", excludeRCState) : "",
                NCOTNrs == null || NCOTNrs.Length == 0 ? "" : string.Format("AND {{0}} {0}IN ({1}) ", excludeNCOTs ? "NOT " : "", string.Join(",", NCOTNrs)),
                IntServerType, NotNCOFNr);
        }

        /// <summary>
        /// NC files whose name plus extension is the parameter @FullFileName (the caller binds
        /// fullFileName to it). extensionExpr gives FileExtension with a leading dot.
        /// </summary>
        protected string S_NCOFMultiUse_Query(string fullFileName, string extensionExpr)
        {
            return string.Format("SELECT Nr, NCFolderNr FROM NCObjectsFiles WHERE FileName + {0} = @FullFileName", extensionExpr);
        }

        /// <summary>
        /// upLocationExpr gives the parent of a location; Access refuses an alias that names a
        /// column of its own expression, hence ParentLocationId.
        /// </summary>
        protected string S_LocationsTreeView_Query(string upLocationExpr)
        {
            return string.Format("SELECT LocationId, {0} AS ParentLocationId FROM Locations ORDER BY LocationId", upLocationExpr);
        }

        /// <summary>
        /// rcPredicate is true for the object types that the revision filter @FRCState allows.
        /// </summary>
        protected string S_NCGetObjectType_Query(string rcPredicate)
        {
            return string.Format("SELECT Nr, Caption FROM NCObjectTypes WHERE {0} ORDER BY Caption", rcPredicate);
        }

        protected string S_FindJob_Query(string jobTypeStatusColumns)
        {
            return string.Format("SELECT Id, MLocationId, {0} FROM Jobs WHERE Id = @JobId", jobTypeStatusColumns);
        }

        protected string S_FindJobMaster_Query(string jobTypeColumn)
        {
            return string.Format("SELECT Id, MLocationId, {0} FROM Jobs WHERE Id = @JobId", jobTypeColumn);
        }

        /// <summary>
        /// The jobs that use the duplos of tool @ToolNr, with the job's status from statusExpr.
        /// </summary>
        protected string S_ToolDuplosUsage_Query(string statusExpr)
        {
            return string.Format("SELECT ToolDuplos.Id, Jobs.Id AS JobId, {0} AS Status FROM (ToolDuplos INNER JOIN JobDuplos ON JobDuplos.DuploId = ToolDuplos.Id) INNER JOIN Jobs ON Jobs.Id = JobDuplos.JobId WHERE ToolDuplos.ToolNr = @ToolNr ORDER BY ToolDuplos.Id", statusExpr);
        }
    }
}
