using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GalviDex.Base;
using GalviDex.Platform;
using GalviDex.Platform.Controls;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using LanriNor.Shared.Enums;
using Xunit;

namespace GalviDex.Tests
{
    // The settings, licence-server, expert and licence facades from the kernel, and PresetROCombo.
    // The registry is Mono's file registry in a folder of the test's own (MONO_REGISTRY_PATH, also
    // for the programs started); Mono fixes that folder at the first registry use of the process,
    // which is the licence-server test's, so this class shares a collection with PutToolListTests,
    // which sets the variable too.
    [Collection("Registry")]
    public class FacadeTests : IDisposable
    {
        readonly WTDataProvider wtdp = WTDataProvider.GetDefaultInstance();
        readonly string work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FacadeTests()
        {
            Directory.CreateDirectory(work);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(work, "registry"));
        }

        public void Dispose() => Directory.Delete(work, true);

        [Fact]
        public void RevisionControlSettingsAreSavedAndReadBack()
        {
            var settings = LanriNorApp.GetInstance<IRCSettingsService>();
            var model = settings.GetModel<UpdateRCSettingsModel>();
            Assert.True(model.RadioNoMode);
            model.CheckTools = model.CheckToollists = true;
            model.RadioNoMode = false;
            model.RadioFDAMode = true;
            settings.UpdateRCSettings(model);

            var read = settings.RCSettingsForm(new UpdateRCSettingsModel());
            Assert.Equal(new[] { false, true, true, true, false, false },
                new[] { read.CheckParts, read.CheckTools, read.CheckToollists, read.RadioFDAMode, read.RadioISOMode, read.RadioNoMode });
            settings.UpdateRCSettings(new UpdateRCSettingsModel { RadioNoMode = true });
        }

        // The change goes through the stand-in OBRETIX-SetSentinelServer.exe beside the library.
        [Fact]
        public void LicenceServerIsReadChangedAndReadAgain()
        {
            var servers = LanriNorApp.GetInstance<ISentinelServerService>();
            var model = servers.GetSentinelServerModel(new SentinelServerModel());
            Assert.True(model.IsLocal && model.IsServerEnabled);

            model.IsLocal = false;
            model.IsServer = true;
            model.CurrentServer = "licences.plant";
            Assert.Equal(ResultEnum.OK, servers.AddUpdateServer(model));

            var again = servers.GetSentinelServerModel(new SentinelServerModel());
            Assert.True(again.IsServer && !again.IsServerEnabled);
            Assert.Equal("licences.plant", again.CurrentServer);
            Assert.Equal(ResultEnum.Abort, servers.AddUpdateServer(again));
        }

        // WTE1.exe is a copy of the licence-server stand-in: the argument it was started with is
        // found as LicenseServer in the registry folder of the test.
        [Fact]
        public void ExpertProgramIsListedAndStarted()
        {
            var experts = LanriNorApp.GetInstance<IExpertService>();
            string exe = Path.Combine(WTIO.WTApplicationRootDirectory, "WTE1.exe");
            File.Copy(Path.Combine(WTIO.WTApplicationRootDirectory, "OBRETIX-SetSentinelServer.exe"), exe, true);
            wtdp.ExecuteScalar("INSERT INTO Experts (Nr) VALUES (1);");
            try
            {
                var model = experts.GetModel<ExpertSelectModel>("Tools");
                Assert.Equal(9, model.ExpertItems.Count);
                ExpertItemModel item = model.ExpertItems[0];
                Assert.True(item.Nr == 1 && item.IsVisible && experts.FindFile(item));
                Assert.Equal(exe, item.FullFilePath);

                experts.Run(item);
                string values = Path.Combine(work, "registry", "LocalMachine", "software", "datos", "values.xml");
                string written = "";
                for (var wait = Stopwatch.StartNew(); !written.Contains(">/entity:Tools<") && wait.Elapsed.TotalSeconds < 20; Thread.Sleep(100))
                    written = File.Exists(values) ? File.ReadAllText(values) : "";
                Assert.Contains(">/entity:Tools<", written);
            }
            finally
            {
                wtdp.ExecuteScalar("DELETE FROM Experts;");
                File.Delete(exe);
            }
        }

        // The licence stand-in knows no valid code: each one is refused and counted; past five wrong
        // codes none is checked until the program restarts.
        [Fact]
        public void LicenceCodesAreRefusedAndCounted()
        {
            var licences = LanriNorApp.GetInstance<ILicenseService>();
            var messages = new List<string>();
            using (MessageBoxes.Close(messages))
            {
                Assert.Empty(licences.GetModel<LicenseControlModel>().Licenses);
                var model = licences.GetModel<LicenseAddModel>();
                for (int i = 1; i <= 7; i++)
                {
                    model.TxtCode = "CODE-" + i;
                    Assert.False(licences.LicenseAdd(model).IsSuccessful);
                }
                Assert.Equal(6, model.IllegalLicenseCount);
                Assert.False(licences.LicensePaste(model).IsSuccessful);
                licences.GetModel<LicenseAddModel>();
            }
            Assert.Equal(Enumerable.Repeat("The License you entered could not be added!", 6).Concat(new[]
            {
                "No valid license information could be found in the clipboard.",
                "You tried to enter too many wrong license codes. LanriNor must be restarted."
            }), messages);
        }

        [Fact]
        public void PresetsAreListedFromTheirFolder()
        {
            foreach (string file in new[] { "WTPS_Mill.xml", "WTPS_Lathe.xml", "Other.xml" })
                File.WriteAllText(Path.Combine(work, file), "<Preset/>");
            var combo = LanriNorApp.GetInstance<PresetROCombo>();
            combo.LoadDS(work);
            Assert.Equal(new[] { " ", "Lathe", "Mill" }, ((List<PresetFileDefinition>)combo.DataSource).Select(p => p.PresetFileName));
        }
    }
}
