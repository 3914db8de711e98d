/*
 * Builds SQL text in the T-SQL dialect for the generic query provider it inherits from. Short
 * overrides pass a dialect-specific fragment (CASE expressions, CAST before string concatenation,
 * IsNull, DATALENGTH) to the inherited *_Query builders, which place it in the full statement. The
 * longer methods return whole statements built with string.Format. These overrides keep no state
 * of their own, so each call returns a new string and they can be called in any order.
 */
using System;


namespace GalviDex.Base
{
    public class WTMSSQLDialectQueryProvider : WTGenericQueryProvider
    {
        public override string S_NCOFMultiUse(string fullFileName)
        {
            // Adds a dot only when the extension lacks one, so "txt" becomes ".txt" and ".txt"
            // stays as it is; N'.' makes the literal Unicode.
            return
                S_NCOFMultiUse_Query(fullFileName, "CASE WHEN Left(FileExtension,1) = '.' THEN FileExtension ELSE N'.' + FileExtension END");
        }

        public override string S_LocationsTreeView()
        {
            // A location whose parent is itself counts as a root, and such rows get -1 as their
            // parent instead of their own id.
            return
                S_LocationsTreeView_Query(
                    "CASE WHEN UpLocationId = LocationId THEN -1 ELSE UpLocationId END");
        }

        public override string S_NCGetObjectType()
        {
            // T-SQL has no boolean value here, so the CASE yields 1 or 0 and is compared with 1.
            // It is true when @FRCState is 1, or when it is 2 and the type's EnableRCTool is 0.
            return S_NCGetObjectType_Query("CASE WHEN (@FRCState = 1 OR  (@FRCState = 2 AND NCObjectTypes.EnableRCTool = 0)) THEN 1 ELSE 0 END = 1");
        }

        public override string S_FindJob()
        {
            // The numeric codes become text keys, e.g. JobType 3 gives 'T3' and Status 12 gives
            // 'S12'. The CAST is needed because + between a string and a number is not text
            // concatenation in T-SQL.
            return S_FindJob_Query("'T' + CAST(JobType AS VARCHAR(1)) AS JobType, 'S' + CAST(Status AS VARCHAR(2)) AS Status");
        }

        public override string S_FindJobMaster()
        {
            return S_FindJobMaster_Query("'T' + CAST(JobType AS VARCHAR(1)) AS JobType");
        }

        public override string S_ToolDuplosUsage()
        {
            return S_ToolDuplosUsage_Query("'S' + CAST(Jobs.Status AS VARCHAR)");
        }

        /// <summary>
        /// Lists the files of one folder, with the NCOTAllowed flag set for the user's roles and
        /// with revision data for types that use the RC tool.
        /// </summary>
        protected override string S_NCObjectsFilesList(int AppUserId, int NCFolderNr, string excludeRC, string includeExcludeNCOTs, int? IntServerType = null, int? NotNCOFNr = null)
        {
            // Placeholders: {0} folder, {1} optional server-type filter in the inner query, {2}
            // optional Nr to leave out, {3} user id, {4} excludeRC and {5} includeExcludeNCOTs,
            // both added to the outer WHERE as given. includeExcludeNCOTs is itself a format
            // string whose {0} becomes "NCOTNr". Version pads the revision to three digits: 7
            // gives '007', and 0 or less gives '001'. RCState takes the state of the highest
            // revision, or 1 when the file has no revision row. NCOTAllowed is 1 when any role of
            // the user grants the type, and NULL otherwise.
            return string.Format(@"SELECT Nr,NCOTNr,NCObjectTypeCaption,DisplayName,Version,RCState,CASE WHEN EnableRCTool <> 0 THEN UPPER(LEFT(RCStates.Name, 1)) ELSE '' END AS Status,UserIDModified,DateModified,Comment,NCOTAllowed FROM   (SELECT NCObjectsFiles.Nr,NCObjectTypes.Nr AS NCOTNr,NCObjectTypes.Caption AS NCObjectTypeCaption,NCOTAllowed, CASE WHEN NCObjectsFiles.ToolListNr IS NULL THEN NCObjectsFiles.[FileName] COLLATE DATABASE_DEFAULT ELSE ToolLists.Ident COLLATE DATABASE_DEFAULT END AS DisplayName, CASE WHEN EnableRCTool <> 0 THEN RIGHT('000' + CAST(CASE WHEN NCObjectsFiles.Revision > 0 THEN NCObjectsFiles.Revision ELSE 1 END AS VARCHAR(3)), 3) ELSE '' END AS Version, CASE WHEN EnableRCTool <> 0 THEN ISNULL(RevNCOFs.RCState, 1) ELSE 0 END AS RCState, UserIDModified,DateModified,Comment,EnableRCTool         FROM   ((((NCObjectsFiles                   INNER JOIN NCObjectTypes                     ON NCObjectsFiles.NCObjectTypeNr = NCObjectTypes.Nr) LEFT JOIN (SELECT DISTINCT 1 AS NCOTAllowed, NcObjectTypes.Nr AS NCOTNR FROM (NCObjectTypes INNER JOIN NCRoleObjectTypes ON NCRoleObjectTypes.NCObjectTypeNr = NCObjectTypes.Nr) INNER JOIN AppUserRoleLinks ON AppUserRoleLinks.UserRoleId = NCRoleObjectTypes.UserRoleId WHERE AppUserRoleLinks.AppUserId = {3}) AS UNCOT ON UNCOT.NCOTNR = NCObjectTypes.Nr)                  LEFT JOIN ToolLists                    ON ToolLists.Nr = NCObjectsFiles.ToolListNr)                 LEFT JOIN (SELECT ID,NCObjectsFilesNr,Revision, RCNCObjectsFiles.ChangeToState AS RCState                            FROM   RCNCObjectsFiles,(SELECT NCObjectsFilesNr AS NCOFNr,MAX(Revision) AS MaxRevision                                    FROM   RCNCObjectsFiles                                    GROUP  BY NCObjectsFilesNr) AS MaxRevsT                            WHERE  RCNCObjectsFiles.NCObjectsFilesNr = NCOFNr                                   AND Revision = MaxRevision) AS RevNCOFs                   ON NCObjectsFiles.Nr = RevNCOFs.NCObjectsFilesNr)         WHERE  NCObjectsFiles.NCFolderNr = {0} {1}) AS NCOFTable                            LEFT JOIN RCStates                              ON RCStates.ID = NCOFTable.RCState WHERE 1=1 {2} {4} {5}ORDER  BY NCObjectTypeCaption,DisplayName,Nr ",
                NCFolderNr,
                IntServerType.HasValue ? string.Format("AND NCObjectTypes.InternalServerType = {0}", IntServerType) : "",
                NotNCOFNr.HasValue ? string.Format("AND Nr <> {0}", NotNCOFNr) : "",
                AppUserId,
                excludeRC,
                string.Format(includeExcludeNCOTs,"NCOTNr"));
        }

        /// <summary>
        /// {0} is replaced by a column expression, and the result is the value's DATALENGTH in
        /// bytes, or 0 for NULL.
        /// </summary>
        protected override string S_BuildBLOBSizeSQLString_token_tpl { get { return "(CASE WHEN {0} IS NULL THEN 0 ELSE DATALENGTH({0}) END)"; } }

        protected override string ValueIfNull(string field, object value)
        {
            // value is written with its plain string form, so a string argument appears without
            // quotes unless the caller adds them.
            return string.Format("IsNull({0},{1})", field, value);
        }

        protected override string toolSizeQPart()
        {
            // A tool size of 0 is reported as 1, and any other size passes through unchanged.
            return @"CASE WHEN Tools.[Size]=0 THEN 1 ELSE Tools.[Size] END";
        }

        /// <summary>
        /// Returns the parts of one tool in ToolParts.Pos order. The RIGHT JOIN keeps parts that
        /// have no picture. AdjXVal is multiplied by 25.4 for non-metric parts. DMC and CLength are
        /// 0 for mask numbers 17 and 18. Clutch is 0 for adapters, and AdjArc is 1 when an
        /// AdjArcVal exists.
        /// </summary>
        public override string S_PartListQuery(long toolNr)
        {
            return string.Format(@"SELECT 1 AS UseZeroAdj, ToolParts.AdjDMVal, ToolParts.AdjZVal, ToolParts.AdjArcVal, CASE WHEN Parts.NonMetric <> 0 THEN 25.4*ToolParts.AdjXVal ELSE ToolParts.AdjXVal END AS AdjXVal, Parts.ID AS [Parts.ID], Parts.Cutter, Parts.AddOn, Parts.NameGiving, Parts.Adapter, CASE Parts.Adapter WHEN 0 THEN Parts.Clutch ELSE 0 END AS Clutch, Parts.MeasurePoint, Parts.NonMetric, CASE [Parts].[MaskNr] WHEN 17 THEN 0 WHEN 18 THEN 0 ELSE [Parts].[DMC] END AS DMC, Parts.AdjDM, Parts.DMChange, Parts.DMMin, Parts.KeyWord,Parts.CRadius,Parts.MaskNr,Parts.CMainArc,Parts.CFreeArc,Parts.CArc,Parts.CWidth,Parts.DMNose, 0 AS AutoZ, Parts.Teeth,Parts.Descript,Parts.Design,Parts.UClass,Parts.CenterCut,Parts.Sense,Parts.Sort, CASE [Parts].[MaskNr] WHEN 17 THEN 0 WHEN 18 THEN 0 ELSE [Parts].[CLength] END AS CLength, Parts.Length, Parts.ZInfluence, XInfluence, CASE WHEN ToolParts.AdjArcVal IS NULL THEN 0 ELSE 1 END AS AdjArc, Parts.ArcInfluence, Parts.DMConflict, Parts.ZConflict, Parts.ZNose, Parts.Weight, Parts.OPrice, PartPics.PicDraft1, PartPics.PartShape, PartPics.Ref1Z, PartPics.Ref1X, PartPics.Size1Z, PartPics.Size1X, PartPics.PicDraft2, PartPics.Ref2Z, PartPics.Ref2X, PartPics.Size2Z, PartPics.Size2X, PartPics.Nr, PartPics.ID FROM PartPics RIGHT JOIN (Tools INNER JOIN (Parts INNER JOIN ToolParts ON Parts.ID = ToolParts.PartID) ON Tools.Nr = ToolParts.ToolNr) ON PartPics.ID = Parts.PartPicID WHERE (((Tools.Nr)={0})) ORDER BY Tools.Nr, ToolParts.Pos;", toolNr);
        }

        protected override string S_NCMachines_DBMSpecific
        {
            // Gives "Name - Descript", or the name alone when Descript is NULL.
            get { return @"CASE WHEN NCMachines.Descript IS NULL THEN NCMachines.Name ELSE NCMachines.Name + ' - ' + NCMachines.Descript END"; }
        }

        protected override string S_NCObjectTypes_DBMSpecific
        {
            get { return @"CASE WHEN NCObjectTypes.Descript IS NULL THEN NCObjectTypes.Caption ELSE NCObjectTypes.Caption + ' - ' + NCObjectTypes.Descript END"; }
        }

        protected override string S_NetCalc_CheckStock_DBMSpecific
        {
            // A NULL account value counts as 0.
            get { return "IsNull(TotAccountValue, 0)"; }
        }

        public override string S_LastGenericWSIndex(string NewGenericNamePrefix)
        {
            // The number is read from position 4 on, so the prefix is taken to be three
            // characters: with prefix 'WS-', the name 'WS-12' gives 12, and a suffix that is not
            // numeric gives 0. Rows sort in descending order, so the first row holds the highest.
            // Single quotes in the prefix are doubled to stay inside the literal, and a null
            // prefix is treated as empty.
            return string.Format(@"SELECT CASE WHEN ISNUMERIC(Substring(Name,4,100)) > 0 THEN CAST(Substring(Name,4,100) AS INT) ELSE 0 END AS WSCounter FROM Workstations WHERE LEFT(Name,3) = '{0}' ORDER BY CASE WHEN ISNUMERIC(Substring(Name,4,100)) > 0 THEN CAST(Substring(Name,4,100) AS INT) ELSE 0 END DESC",(NewGenericNamePrefix ?? "").Replace("'", "''"));
        }

        public override string U_ToolDuplosMeasured()
        {
            // T-SQL needs UPDATE ... FROM to update through joins. Only duplos of job @JobId that
            // are on its tool list, whose PrevLoc differs from CurLoc and that have matching Tools
            // and Locations rows get the date.
            return @"UPDATE ToolDuplos SET Measured = @MeasureDate FROM (((Jobs INNER JOIN JobDuplos ON JobDuplos.JobId = Jobs.Id) INNER JOIN ToolDuplos ON ToolDuplos.Id = JobDuplos.DuploId) INNER JOIN Tools ON Tools.Nr = ToolDuplos.ToolNr) INNER JOIN Locations ON Locations.LocationId = Jobs.MLocationId WHERE (NOT JobDuplos.ToolListTool IS NULL) AND (ToolDuplos.PrevLoc <> ToolDuplos.CurLoc) AND (Jobs.Id = @JobId)";
        }

        public override string U_ToolDuplosLastUsed()
        {
            // Sets LastUsed on every duplo of job @JobId that has a tool-list entry.
            return @"UPDATE ToolDuplos SET LastUsed = @LastUseDate FROM Jobs INNER JOIN (ToolDuplos INNER JOIN JobDuplos ON ToolDuplos.Id = JobDuplos.DuploId) ON Jobs.Id = JobDuplos.JobId WHERE (JobDuplos.ToolListTool Is Not Null) AND (Jobs.Id = @JobId)";
        }
   }
}
