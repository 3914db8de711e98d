/*
 * Checks where WTIO places its folders, once with and once without an AppData link file beside the
 * test assembly, clearing WTIO's non-public static fields first so each case starts fresh.
 */
using System.IO;
using System.Reflection;
using GalviDex.Base;
using Xunit;

namespace GalviDex.Tests
{
    public class WTIOTests
    {
        // An 'AppData' file beside the program names the data folder; the WT programs stay in the
        // program folder.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FoldersFollowTheAppDataLinkFile(bool linked)
        {
            var root = Path.GetDirectoryName(typeof(WTIO).Assembly.Location);
            var link = Path.Combine(root, "AppData");
            var data = Path.Combine(Path.GetTempPath(), "GalviDexData");
            // Nulling every non-public static field keeps a value stored during one case from
            // carrying over into the next.
            foreach (var cache in typeof(WTIO).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                cache.SetValue(null, null);
            if (linked)
                File.WriteAllText(link, data + "\r\n");
            try
            {
                Assert.Equal(root, WTIO.WTApplicationRootDirectory);
                Assert.Equal(linked ? data : root, WTIO.ApplicationDataRootDirectory);
                Assert.Equal(linked ? Path.Combine(data, "LocalAppData") : root, WTIO.LocalAppDataDirectory);
            }
            finally
            {
                // File.Delete does nothing when the file is missing, as in the unlinked case.
                File.Delete(link);
            }
        }
    }
}
