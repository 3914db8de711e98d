/*
 * Checks that the MS SQL and OLE DB providers build each query from one shared template that
 * differs only by a dialect fragment, and that the file-list query keeps its filters ahead of
 * ORDER BY. Each query is looked up by name on the base type with reflection and invoked on both
 * providers, so the test compares the two outputs directly.
 */
using GalviDex.Base;
using Xunit;

namespace GalviDex.Tests
{
    public class QueryProviderTests
    {
        /// <summary>
        /// Both fields are typed as the base provider, so one MethodInfo taken from the base type
        /// can be invoked on either instance.
        /// </summary>
        static readonly WTGenericQueryProvider MSSQL = new WTMSSQLDialectQueryProvider(), OleDb = new WTOleDbDialectQueryProvider();

        // Each dialect's piece lands in the template, and without it both dialects give the same SQL.
        [Theory]
        [InlineData("S_NCOFMultiUse", "CASE WHEN Left(FileExtension,1) = '.' THEN FileExtension ELSE N'.' + FileExtension END", "IIF(Left(FileExtension,1) = '.', FileExtension, '.' & FileExtension)")]
        [InlineData("S_LocationsTreeView", "CASE WHEN UpLocationId = LocationId THEN -1 ELSE UpLocationId END", "IIF(UpLocationId = LocationId, -1, UpLocationId)")]
        [InlineData("S_NCGetObjectType", "CASE WHEN (@FRCState = 1 OR  (@FRCState = 2 AND NCObjectTypes.EnableRCTool = 0)) THEN 1 ELSE 0 END = 1", "IIF(@FRCState = 1 OR (@FRCState = 2 AND NOT NCObjectTypes.EnableRCTool), True, False)")]
        [InlineData("S_FindJob", "'T' + CAST(JobType AS VARCHAR(1)) AS JobType, 'S' + CAST(Status AS VARCHAR(2)) AS Status", "'T' & JobType AS JobType, 'S' & Status AS Status")]
        [InlineData("S_FindJobMaster", "'T' + CAST(JobType AS VARCHAR(1)) AS JobType", "'T' & JobType AS JobType")]
        [InlineData("S_ToolDuplosUsage", "'S' + CAST(Jobs.Status AS VARCHAR)", "'S' & Jobs.Status")]
        public void DialectPieceFillsTheCommonTemplate(string query, string mssqlPiece, string oleDbPiece)
        {
            var method = typeof(WTGenericQueryProvider).GetMethod(query);
            // A parameterless query gets null arguments. Any other query is handed the single
            // string "O1000.nc", so a query whose signature takes something else would make Invoke
            // throw.
            var args = method.GetParameters().Length == 0 ? null : new object[] { "O1000.nc" };
            var mssql = (string)method.Invoke(MSSQL, args);
            var oleDb = (string)method.Invoke(OleDb, args);

            Assert.Contains(mssqlPiece, mssql);
            Assert.Contains(oleDbPiece, oleDb);
            // Each piece is swapped for the same marker, so any other difference fails the test,
            // even a single extra space in one dialect.
            Assert.Equal(mssql.Replace(mssqlPiece, "<piece>"), oleDb.Replace(oleDbPiece, "<piece>"));
        }

        // The wrapper's filters end up in the outer WHERE, before ORDER BY, in both dialects.
        [Fact]
        public void NCObjectsFilesListPutsTheFiltersBeforeOrderBy()
        {
            // Both dialects must emit this exact text, including the two spaces in "ORDER  BY".
            // The expected clause carries the arguments 9, 4 and {1, 2} as the Nr, RCState and
            // NCOTNr filters.
            foreach (var provider in new[] { MSSQL, OleDb })
                Assert.Contains("WHERE 1=1 AND Nr <> 9 AND RCState <> 4 AND NCOTNr NOT IN (1,2) ORDER  BY",
                    provider.S_NCObjectsFilesList(7, 3, 4, new[] { 1, 2 }, true, null, 9));
        }
    }
}
