/*
 * Builds SQL text for the generic query provider it inherits from, in the dialect used through OLE
 * DB, which has IIF, & concatenation, ISNULL() as a test, and Format, Val and Mid. Short overrides
 * pass a fragment to the inherited *_Query builders, and the longer methods return whole
 * statements made with string.Format. The overrides keep no state of their own, so each call
 * returns a new string and call order does not matter.
 */
using System;

namespace GalviDex.Base
{
    public class WTOleDbDialectQueryProvider : WTGenericQueryProvider
    {
        public override string S_NCOFMultiUse(string fullFileName)
        {
            // IIF replaces CASE, and & joins the strings, so "txt" becomes ".txt" and ".txt" stays
            // as it is.
            return
                S_NCOFMultiUse_Query(fullFileName, "IIF(Left(FileExtension,1) = '.', FileExtension, '.' & FileExtension)");
        }

        public override string S_LocationsTreeView()
        {
            // A location that is its own parent is a root, and gets -1 as its parent instead.
            return
                S_LocationsTreeView_Query(
                    "IIF(UpLocationId = LocationId, -1, UpLocationId)");
        }

        public override string S_NCGetObjectType()
        {
            // This dialect has booleans, so IIF returns True or False directly, and NOT treats
            // EnableRCTool as a boolean.
            return S_NCGetObjectType_Query("IIF(@FRCState = 1 OR (@FRCState = 2 AND NOT NCObjectTypes.EnableRCTool), True, False)");
        }

        public override string S_FindJob()
        {
            // & turns numbers into text itself, so no CAST is needed: JobType 3 gives 'T3'.
            return S_FindJob_Query("'T' & JobType AS JobType, 'S' & Status AS Status");
        }

        public override string S_FindJobMaster()
        {
            return S_FindJobMaster_Query("'T' & JobType AS JobType");
        }

        public override string S_ToolDuplosUsage()
        {
            return S_ToolDuplosUsage_Query("'S' & Jobs.Status");
        }

        protected override string S_NCObjectsFilesList(int AppUserId, int NCFolderNr, string excludeRC, string includeExcludeNCOTs, int? IntServerType = null, int? NotNCOFNr = null)
        {
            // Placeholders follow the same order: {0} folder, {1} server-type filter, {2} Nr to
            // leave out, {3} user id, {4} excludeRC and {5} includeExcludeNCOTs with "NCOTNr" put
            // in its {0}. RCStates is joined inside the revision subquery, so Status comes from
            // the inner query. Format(..., '000') pads the revision, so 7 gives '007' and 0 or
            // less gives '001'. A NULL ChangeToState on the latest revision counts as state 1.
            return string.Format(@"SELECT Nr,NCOTNr,NCObjectTypeCaption,DisplayName,Version,RCState,Status,UserIDModified,DateModified,Comment,NCOTAllowed FROM   (SELECT NCObjectsFiles.Nr,NCObjectTypes.Nr AS NCOTNr,NCObjectTypes.Caption AS NCObjectTypeCaption, NCOTAllowed, Iif(Isnull(NCObjectsFiles.ToolListNr), NCObjectsFiles.FileName, ToolLists.Ident) AS DisplayName, Iif(EnableRCTool, Format(Iif(NCObjectsFiles.Revision > 0, NCObjectsFiles.Revision, 1), '000'), '') AS Version, Iif(EnableRCTool,RevNCOFs.RCState,0) AS RCState, Iif(EnableRCTool, Ucase(LEFT(RCStates.Name, 1)), '') AS Status,UserIDModified,DateModified,Comment         FROM   ((((NCObjectsFiles                   INNER JOIN NCObjectTypes                     ON NCObjectsFiles.NCObjectTypeNr = NCObjectTypes.Nr) LEFT JOIN (SELECT DISTINCT 1 AS NCOTAllowed, NcObjectTypes.Nr AS NCOTNR FROM (NCObjectTypes INNER JOIN NCRoleObjectTypes ON NCRoleObjectTypes.NCObjectTypeNr = NCObjectTypes.Nr) INNER JOIN AppUserRoleLinks ON AppUserRoleLinks.UserRoleId = NCRoleObjectTypes.UserRoleId WHERE AppUserRoleLinks.AppUserId = {3}) AS UNCOT ON UNCOT.NCOTNR = NCObjectTypes.Nr)                  LEFT JOIN ToolLists                    ON ToolLists.Nr = NCObjectsFiles.ToolListNr)                 LEFT JOIN ((SELECT ID,NCObjectsFilesNr,Revision, IIF(ISNULL(ChangeToState),1,ChangeToState) AS RCState                            FROM   RCNCObjectsFiles,(SELECT NCObjectsFilesNr AS NCOFNr,MAX(Revision) AS MaxRevision                                    FROM   RCNCObjectsFiles                                    GROUP  BY NCObjectsFilesNr) AS MaxRevsT                            WHERE  RCNCObjectsFiles.NCObjectsFilesNr = NCOFNr                                   AND Revision = MaxRevision) AS RevNCOFs                            LEFT JOIN RCStates                              ON RCStates.ID = RevNCOFs.RCState)                   ON NCObjectsFiles.Nr = RevNCOFs.NCObjectsFilesNr)         WHERE  NCObjectsFiles.NCFolderNr = {0} {1}) AS NCOFTable WHERE 1=1 {2} {4} {5}ORDER  BY NCObjectTypeCaption,DisplayName,Nr ",
                NCFolderNr,
                IntServerType.HasValue ? string.Format("AND NCObjectTypes.InternalServerType = {0}", IntServerType) : "",
                NotNCOFNr.HasValue ? string.Format("AND Nr <> {0}", NotNCOFNr) : "",
                AppUserId,
                excludeRC,
                string.Format(includeExcludeNCOTs,"NCOTNr"));
        }

        /// <summary>
        /// Returns twice LEN of the value, or 0 for NULL; a length of 10 gives 20.
        /// </summary>
        protected override string S_BuildBLOBSizeSQLString_token_tpl{get{return "IIF(ISNULL({0}), 0, 2*LEN({0}))";}}

        protected override string ValueIfNull(string field, object value)
        {
            // The field appears twice, so it is returned unchanged unless it is NULL, in which
            // case value is used, written in its plain string form.
            return string.Format("IIF(ISNULL({0}),{1},{0})",field, value);
        }

        protected override string toolSizeQPart()
        {
            // A size of 0 becomes 1, and other sizes pass through.
            return @"IIF(Tools.[Size]=0,1,Tools.[Size])";
        }

        public override string S_PartListQuery(long toolNr)
        {
            // Returns one tool's parts in ToolParts.Pos order, and the RIGHT JOIN keeps parts
            // without a picture. Non-metric parts have AdjXVal multiplied by 25.4. Mask numbers 17
            // and 18 set DMC and CLength to 0, and adapters get Clutch False. Flags come back as
            // True or False, not 1 or 0.
            return string.Format(@"SELECT True AS UseZeroAdj, ToolParts.AdjDMVal, ToolParts.AdjZVal, ToolParts.AdjArcVal, IIf(Parts.NonMetric,25.4*ToolParts.AdjXVal,ToolParts.AdjXVal) AS AdjXVal, Parts.ID, Parts.Cutter, Parts.AddOn, Parts.NameGiving, Parts.Adapter, IIf(Parts.Adapter,False,Parts.Clutch) AS Clutch, Parts.MeasurePoint, Parts.NonMetric, IIf([Parts].[MaskNr]=17 Or [Parts].[MaskNr]=18,0,[Parts].[DMC]) AS DMC, Parts.AdjDM, Parts.DMChange, Parts.DMMin, Parts.KeyWord,Parts.CRadius,Parts.MaskNr,Parts.CMainArc,Parts.CFreeArc,Parts.CArc,Parts.CWidth,Parts.DMNose,Parts.Teeth,Parts.Descript,Parts.Design,Parts.UClass,Parts.CenterCut,Parts.Sense,Parts.Sort, IIf([Parts].[MaskNr]=17 Or [Parts].[MaskNr]=18,0,[Parts].[CLength]) AS CLength, Parts.Length, Parts.ZInfluence, XInfluence, IIf(IsNull(ToolParts.AdjArcVal),True,False) AS AdjArc, Parts.ArcInfluence, Parts.DMConflict, Parts.ZConflict, Parts.ZNose, Parts.Weight, Parts.OPrice, 0 AS AutoZ, PartPics.PicDraft1, PartPics.PartShape, PartPics.Ref1Z, PartPics.Ref1X, PartPics.Size1Z, PartPics.Size1X, PartPics.PicDraft2, PartPics.Ref2Z, PartPics.Ref2X, PartPics.Size2Z, PartPics.Size2X, PartPics.Nr, PartPics.ID FROM PartPics RIGHT JOIN (Tools INNER JOIN (Parts INNER JOIN ToolParts ON Parts.ID = ToolParts.PartID) ON Tools.Nr = ToolParts.ToolNr) ON PartPics.ID = Parts.PartPicID WHERE (((Tools.Nr)={0})) ORDER BY Tools.Nr, ToolParts.Pos;", toolNr);
        }

        protected override string S_NCMachines_DBMSpecific
        {
            get { return @"IIF(ISNULL(NCMachines.Descript), NCMachines.Name, NCMachines.Name + ' - ' + NCMachines.Descript)"; }
        }

        protected override string S_NCObjectTypes_DBMSpecific
        {
            get { return @"IIF(ISNULL(NCObjectTypes.Descript), NCObjectTypes.Caption, NCObjectTypes.Caption + ' - ' + NCObjectTypes.Descript)"; }
        }

        protected override string S_NetCalc_CheckStock_DBMSpecific
        {
            get { return "IIF(IsNull(TotAccountValue), 0, TotAccountValue)"; }
        }

        public override string S_LastGenericWSIndex(string NewGenericNamePrefix)
        {
            // Val reads the leading number of the text after the third character and gives 0 when
            // there is none, so with prefix 'WS-' the name 'WS-12' gives 12. Rows sort in
            // descending order, so the first row holds the highest. Quotes in the prefix are
            // doubled, and a null prefix is treated as empty.
            return string.Format("SELECT Val(Mid(Name,4)) AS WSCounter FROM Workstations WHERE LEFT(Name,3) = '{0}' ORDER BY Val(Mid(Name,4)) DESC", (NewGenericNamePrefix ?? "").Replace("'", "''"));
        }
        public override string U_ToolDuplosMeasured()
        {
            // Here the joins come straight after UPDATE and SET follows them. Only duplos of job
            // @JobId that are on its tool list and whose PrevLoc differs from CurLoc are updated.
            return @"UPDATE (((Jobs INNER JOIN JobDuplos ON JobDuplos.JobId = Jobs.Id) INNER JOIN ToolDuplos ON ToolDuplos.Id = JobDuplos.DuploId) INNER JOIN Tools ON Tools.Nr = ToolDuplos.ToolNr) INNER JOIN Locations ON Locations.LocationId = Jobs.MLocationId SET ToolDuplos.Measured = @MeasureDate WHERE (NOT JobDuplos.ToolListTool IS NULL) AND (ToolDuplos.PrevLoc <> ToolDuplos.CurLoc) AND (Jobs.Id = @JobId);";
        }

        public override string U_ToolDuplosLastUsed()
        {
            // Sets LastUsed on every duplo of job @JobId that has a tool-list entry, using the
            // same UPDATE-join-SET order.
            return @"UPDATE Jobs INNER JOIN (ToolDuplos INNER JOIN JobDuplos ON ToolDuplos.Id = JobDuplos.DuploId) ON Jobs.Id = JobDuplos.JobId SET LastUsed = @LastUseDate WHERE (JobDuplos.ToolListTool Is Not Null) AND (Jobs.Id = @JobId);";
        }
    }
}
