/*
 * Drives the CAM interface program end to end against a local HostServer and the test database.
 * Each test gets a fresh temporary folder, a DocumentModel loaded from a small data file, a
 * HostServer on a free loopback port, a .cfg sending the program to that port, two copies of the
 * sample DXF outline and the tool rows from the SQL script. The tests then call the program's
 * entry points (CAMMain, the configuration dialog, the tool classes and the host connection). They
 * check what it loaded, published or made by reading the same DocumentModel instance the server
 * answers from. Dispose stops the server before the folder and the .cfg are removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.WTCAMInterface;
using GalviDex.WTCAMInterface.Configuration;
using GalviDex.WTTopSolidCAMInterface;
using StandInHost;
using TopSolid.Kernel.Automating;
using Xunit;

namespace GalviDex.Tests
{
    // The CAM interface program's jobs: its configuration dialog, and the export of the two tools of
    // stubs/caminterface-tools.sql (in the database of stubs/mariadb.sh) to the stand-in host.
    public class CAMInterfaceTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp folder gives each test its own folder; xUnit builds a new
        /// instance for every test, so the constructor and Dispose run around each one.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Kept so the tests can inspect the items and geometries that the server's operations add
        /// to the model.
        /// </summary>
        private readonly DocumentModel host;
        private readonly HostServer server;

        public CAMInterfaceTests()
        {
            Directory.CreateDirectory(work);
            // The data file declares one document, Part-7, which the publishing tests later use as
            // their target DocumentId.
            File.WriteAllText(Path.Combine(work, "document.host"), "Version=710300128\nDocument=Part-7\nType=.TopMillTurn\nProject=Demo\n");
            host = DocumentModel.Load(Path.Combine(work, "document.host"));
            // Asking for port 0 lets the OS pick a free port, which is read back and released so
            // HostServer can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The server has to be listening before anything connects, since the .cfg written next
            // sends the program to this port.
            server = new HostServer(host, port);
            // The program's .cfg lies beside the library, in the data folder.
            File.WriteAllText(WTCAMIO.ConfigFilePath, "[OBRETIX-TopSolidCam-Interface]\nOutputPath=" + work +
                "\nUserModelsPath=" + work + "\nHostAddress=127.0.0.1\nHostPort=" + port + "\n");
            // Copies of one outline as T1.dxf and T2.dxf in the user models folder, read when
            // tools 1 and 2 are exported; the export test checks the .geo files produced beside
            // them.
            File.Copy(Path.Combine("DXF", "tool.dxf"), Path.Combine(work, "T1.dxf"));
            File.Copy(Path.Combine("DXF", "tool.dxf"), Path.Combine(work, "T2.dxf"));
            // Splitting on ';' leaves a blank remainder after the last statement, so blank pieces
            // are dropped before each statement is run.
            foreach (string statement in File.ReadAllText("caminterface-tools.sql").Split(';').Where(s => s.Trim().Length > 0))
                WTDataProvider.GetDefaultInstance().ExecuteScalar(statement);
        }

        public void Dispose()
        {
            // The server stops first; the program's .cfg is deleted separately because it lies
            // beside the library, outside the work folder.
            server.Dispose();
            File.Delete(WTCAMIO.ConfigFilePath);
            Directory.Delete(work, true);
        }

        [Fact]
        public void ConfigurationDialogSavesBothKeys()
        {
            // A .cfg of the test's own in the work folder, so the dialog leaves the program's .cfg
            // from the constructor alone.
            string cfg = Path.Combine(work, "OBRETIX-TopSolidCam-Interface.cfg");
            File.WriteAllText(cfg, "[OBRETIX-TopSolidCam-Interface]\nOutputPath=C:\\Old\nHostPort=8090\n");
            // Only the two listed keys get fields; HostPort, present in the file, must survive the
            // save unchanged, which the last assertion checks.
            var form = new ConfigurationForm(cfg, new List<string> { "OutputPath", "UserModelsPath" });
            // The dialog is modal, so the checks and the click run in the Shown handler; clicking
            // the accept button saves and closes it, which lets OpenConfigurationGUI return.
            form.Shown += (sender, e) =>
            {
                Assert.Equal("C:\\Old", form.Controls.Find("OutputPath", true)[0].Text);
                form.Controls.Find("OutputPath", true)[0].Text = "/data/exchange";
                form.Controls.Find("UserModelsPath", true)[0].Text = "/data/models";
                ((Button)form.AcceptButton).PerformClick();
            };

            WTCAMInterfaceApp.OpenConfigurationGUI(form);

            Assert.Equal("/data/exchange", WTCAMIO.GetConfigValue(cfg, "OutputPath"));
            Assert.Equal("/data/models", WTCAMIO.GetConfigValue(cfg, "UserModelsPath"));
            Assert.Equal("8090", WTCAMIO.GetConfigValue(cfg, "HostPort"));
        }

        [Fact]
        public void CAMMainLoadsTheNamedToolsWithTheirParts()
        {
            // LoadOnly keeps the loaded tools instead of writing exchange files, so nothing is
            // sent to the host.
            var generator = new LoadOnly();
            WTCAMInterfaceApp.dataGenerator = generator;

            // Tools are given as 2 then 1, and the loaded list keeps that order rather than
            // sorting by number.
            WTCAMInterfaceApp.CAMMain(new[] { "2", "1" });

            Assert.Equal(new[] { "T2", "T1" }, generator.Loaded.Select(t => t.ID));
            toolDataContainer drill = generator.Loaded[0];
            // Tool 2 read back: number 2, style 03, diameter 8.5, tip angle 118 degrees, machine
            // HSK63.
            Assert.Equal(new object[] { 2, "03", "Twist drill 8.5", 8.5, 118.0, "HSK63" }, new object[] { drill.Nr, drill.StyleId, drill.Descript, drill.DMC, drill.CArc, drill.Machine });
            Assert.Equal(new[] { "Drill 8.5", "Holder HSK63 collet" }, drill.Parts.Select(p => p.Descript));
            // The cutting part doubles as the NG part; its position 1 and Z influence 90 come from
            // the part rows of the SQL script.
            Assert.Equal(new object[] { "Drill 8.5", "Drill 8.5", "Holder HSK63 collet", 1, 90.0 },
                new object[] { drill.PartCut.Descript, drill.PartNG.Descript, drill.PartHold.Descript, drill.PartCut.ToolPart.Pos, drill.PartCut.ZInfluence });
            Assert.Equal(45.0, generator.Loaded[1].PartNG.CMainArc);
            // CAMMain takes UserModelsPath from the .cfg written in the constructor, which points
            // at the work folder.
            Assert.Equal(work, IFDataGenerator.UserModelsPath);
        }

        [Fact]
        public void ToolClassesPublishTheirValuesAndOffsets()
        {
            var generator = new DataGenerator();
            // Tool data for numbers 1 and 2 read with the generator's CAMID; GetCAMToolType picks
            // a face mill for the first and a twist drill for the second.
            var tools = new[] { 1, 2 }.Select(nr => new toolDataContainer(WTDataProvider.GetDefaultInstance(), nr, generator.CAMID)).ToList();
            var mill = (DataGenerator.FaceMill)generator.GetCAMToolType(tools[0]);
            mill.SetToolData(tools[0]);
            var drill = (DataGenerator.TwistDrill)generator.GetCAMToolType(tools[1]);
            drill.SetToolData(tools[1]);
            var cam = new TopSolidCAM();
            // Connect reaches the server through the HostAddress and HostPort of the .cfg;
            // Disconnect sits in finally so a failed assertion leaves no connection open.
            cam.Connect();
            try
            {
                var document = new DocumentId("Part-7");
                // Lengths come in metres and angles in radians: diameter 50 reads as 0.05, 90
                // degrees as 1.570796 and 45 degrees as 0.785398, each rounded to six places by
                // Reals.
                Assert.Equal(new Dictionary<string, double> { { "FluteLength", 0.01 }, { "CuttingDiameter", 0.05 }, { "CuttingLength", 0.01 },
                    { "MaximumRampAngle", 1.570796 }, { "CornerRadius", 0.0008 }, { "CuttingAngle", 0.785398 } }, Reals(mill, document));
                Assert.Equal(new[] { "Bottom 25 0.8" }, mill.CalcOffsets.Select(o => o.OffsetDescription + " " + o.Offset2D + " " + o.Offset3D));
                // The drill gives exactly one step tool; its tip angle of 118 degrees reads as
                // 2.059489, and its top offset 4.25 is half the 8.5 diameter.
                var step = Assert.Single(drill.getTools());
                Assert.Equal(new Dictionary<string, double> { { "DepthDrilling", 0.09 }, { "FluteLength", 0.06 }, { "CuttingDiameter", 0.0085 },
                    { "TipAngle", 2.059489 }, { "OverLength", 0 } }, Reals(step, document));
                Assert.Equal(new[] { "Tip 0 0", "Top 4.25 0" }, step.CalcOffsets.Select(o => o.OffsetDescription + " " + o.Offset2D + " " + o.Offset3D));
                Assert.Contains(TopSolidCAM.GetFunctionPublishings(mill, document), p => p.PublishingName == "CuttingEdgeOrigin" && p is TopSolidPublishingFrame);
                // A CAMID of 99 matches no tool class, so GetCAMToolType returns null instead of
                // throwing.
                Assert.Null(generator.GetCAMToolType(new toolDataContainer(WTDataProvider.GetDefaultInstance(), 1, 99)));
            }
            finally
            {
                cam.Disconnect();
            }
        }

        [Fact]
        public void ExportRunsAgainstTheHostUpToItsFirstWPFCall()
        {
            WTCAMInterfaceApp.dataGenerator = new DataGenerator();
            var messages = new List<string>();
            // The texts of the message boxes shown during the runs are gathered into messages and
            // compared once both exports have finished.
            var timer = MessageBoxes.Close(messages);

            WTCAMInterfaceApp.CAMMain(new[] { "1", "2" });
            timer.Dispose();

            // Each tool's export stops where the holder is placed with a Media3D matrix: Mono has no
            // PresentationCore.
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("Error while importing tool assembly 'T1 Face mill 50 Mill':\nCould not load file or assembly 'PresentationCore", messages[0]);
            Assert.StartsWith("Error while importing tool assembly 'T2 Twist drill 8.5 Drill':", messages[1]);
            // Before it: the library project, the tool's folders and its assembly document.
            var library = host.Items.Single(i => i.Value.Name == "LanriNor Tools" && i.Value.IsLibrary).Key;
            var parts = host.Items.Single(i => i.Value.Name == "Tool Assembly Parts" && i.Value.Owner == library).Key;
            var tool = host.Items.Single(i => i.Value.Name == "1" && i.Value.Owner == parts).Key;
            Assert.Contains(host.Items.Values, i => i.Name == "Holder Parts" && i.Owner == tool);
            Assert.Contains(host.Items.Values, i => i.Name == "T2 Twist drill 8.5 Drill" && i.Extension == ".TopAsm" && i.Owner == library);
            // The DXF copies were converted to .geo files in the work folder before the export
            // stopped.
            Assert.True(File.Exists(Path.Combine(work, "T1.geo")) && File.Exists(Path.Combine(work, "T2.geo")));
        }

        // Tool 5, an external turning tool whose holder has no model: refused while its insert has
        // no thickness, then taken by the turning path, which tells that only the cutter comes and
        // stops where the holder parts are placed with Media3D.
        [Fact]
        public void TurningToolExportChecksItsInsertDataAndTakesTheTurningPath()
        {
            WTCAMInterfaceApp.dataGenerator = new DataGenerator();
            var messages = new List<string>();
            var timer = MessageBoxes.Close(messages);
            // NeckDia of Parts row 109 serves as the insert thickness; 0 makes the check refuse
            // the tool, and the assertion after the first run shows nothing was made in the host.
            string thickness = "UPDATE Parts SET NeckDia = @NeckDia WHERE ID = 109";

            WTDataProvider.GetDefaultInstance().ExecuteScalar(thickness, new[] { "NeckDia" }, new object[] { 0 });
            WTCAMInterfaceApp.CAMMain(new[] { "5" });
            Assert.DoesNotContain(host.Items.Values, i => i.Name == "LanriNor Tools");
            WTDataProvider.GetDefaultInstance().ExecuteScalar(thickness, new[] { "NeckDia" }, new object[] { 4.76 });
            WTCAMInterfaceApp.CAMMain(new[] { "5" });
            timer.Dispose();

            // The first run gives the data error; the second gives the no-model notice and then
            // the import error, in that order.
            Assert.Equal(3, messages.Count);
            Assert.Equal("Data error(s) in cutting component 'Insert 80 IC 12.7 r 0.8' of tool assembly 'T5 External turn 80 Turn':\n" +
                "- Insert thickness G4/C1 is missing.\n\nSet the correct value(s) and import the tool assembly again.", messages[0]);
            Assert.Contains("None of the tool assembly parts contain a 3D model file", messages[1]);
            Assert.StartsWith("Error while importing tool assembly 'T5 External turn 80 Turn':\nCould not load file or assembly 'PresentationCore", messages[2]);
            Assert.Contains(host.Items.Values, i => i.Name == "T5 External turn 80 Turn" && i.Extension == ".TopAsm");
        }

        // Tool 3's holder parts, after its end mill: the angle head (Z 60, X 25, Y 10, turning the
        // parts after it 90 degrees about Y) at the origin; the collet chuck where the angle head
        // ends (X 25, Z 60, Y 10), turned, and moved 5 further along its turned axis by its adjusted
        // Z (75 for 70). Both models are holder.stl in the data folder (.\ in InfoLink3, InfoLink2).
        [Fact]
        public void HolderPartsArePlacedOneAfterTheOther()
        {
            // The calculator walks tool 3's parts in order, each holder part being placed from
            // where the ones before it end; the cutter is skipped.
            var holder = new ToolPartsPositionCalculator(WTDataProvider.GetDefaultInstance(), 3, ModelType.STEP);
            var placed = new List<object[]>();
            while (holder.NextPart())
                if (!holder.CurrentPartIsCutter())
                {
                    holder.CalcCurrentPart();
                    // Rounding to nine places lets the exact expected values match despite
                    // floating-point residue from the rotation.
                    placed.Add(new object[] { holder.CurrentPart.PartData.Descript, Math.Round(holder.CurrentTranslation.x, 9),
                        Math.Round(holder.CurrentTranslation.y, 9), Math.Round(holder.CurrentTranslation.z, 9), holder.CurrentRotation.roty, holder.CurrentModelPath });
                }

            string model = Path.Combine(WTDataPaths.FileServerPath, "holder.stl").ToLower();
            // Traced: the angle head stays at the origin; the chuck lands at x 25 + 5 = 30, y -10,
            // z -60, turned -90 about Y. The model path is compared lowercased.
            Assert.Equal(new[] { new object[] { "Angle head 90", 0.0, 0.0, 0.0, 0.0, model }, new object[] { "Collet chuck ER20", 30.0, -10.0, -60.0, -90.0, model } }, placed);
        }

        [Fact]
        public void UserModelIsImportedByTheHostsImporterOfItsType()
        {
            // An empty part document added straight to the model; the returned id names it in the
            // import calls.
            string part = host.Add(new DocumentModel.PdmItem { Name = "3D Model Holder", Extension = ".TopPrt" });
            string model = Path.GetFullPath("holder.stl");
            var cam = new TopSolidCAM();
            cam.Connect();
            try
            {
                new ImportModel().Import3DModelToPart(new DocumentId(part), model);

                // The importer is chosen by extension: the .stl goes to the STL importer, recorded
                // with its full path in the part's Included list.
                Assert.Equal(new[] { "STL " + model }, host.Items[part].Included);
                // The STEP importer takes it, and the host cannot open it.
                var missing = Assert.Throws<InvalidOperationException>(() => new ImportModel().Import3DModelToPart(new DocumentId(part), Path.Combine(work, "T1.step")));
                Assert.StartsWith("The model '", missing.Message);
            }
            finally
            {
                cam.Disconnect();
            }
        }

        // Tool 4, a ball touch of one part: without a probe part after it, its work length is its
        // adjusted Z (50) and the ball's radius, and its outline is split there into cutter and holder.
        [Fact]
        public void BallTouchPublishesItsTouchOriginAndCenterOffset()
        {
            var generator = new DataGenerator();
            var data = new toolDataContainer(WTDataProvider.GetDefaultInstance(), 4, generator.CAMID);
            var probe = (DataGenerator.BallTouch)generator.GetCAMToolType(data);
            probe.SetToolData(data);
            // ToolShape reads T4.dxf from UserModelsPath, so the path is set and the file copied
            // before the call.
            IFDataGenerator.UserModelsPath = work;
            File.Copy(Path.Combine("DXF", "tool.dxf"), Path.Combine(work, "T4.dxf"));
            TopSolidToolShapeParser shape = probe.ToolShape();
            Assert.Equal(new[] { "line adapter -50,0 -50,10", "line adapter -50,10 -80,10", "line adapter -80,10 -80,0" }, DXF2GEOTests.Describe(shape.Holder));
            Assert.Equal("line shank -50,4 -50,0", DXF2GEOTests.Describe(shape.Cutter).Last());
            var cam = new TopSolidCAM();
            cam.Connect();
            try
            {
                var document = new DocumentId("Part-7");
                // TouchDiameter 0.006 is a 6 mm ball; WorkLength 0.053 is the adjusted Z of 50
                // plus the 3 mm radius.
                Assert.Equal(new Dictionary<string, double> { { "TouchDiameter", 0.006 }, { "WorkLength", 0.053 } }, Reals(probe, document));
                Assert.Equal(new[] { "OffsetDescription TopSolidPublishingText", "Offset3D TopSolidPublishingRealLength", "Offset2D TopSolidPublishingRealLength",
                    "PlaneCompensation TopSolidPublishingPlane", "PointCompensation TopSolidPublishingPoint" },
                    TopSolidCAM.GetFunctionPublishings(Assert.Single(probe.CalcOffsets), document).Select(p => p.PublishingName + " " + p.GetType().Name));
                // Made in the document: the touch origin, one ball radius below the tip, then the
                // offset's plane across the tool axis and its point, both at the tip.
                var made = host.Items["Part-7"].Geometries.Values.Skip(1).ToList();
                // The touch origin's y of -0.003 is one 3 mm radius below the tip; the plane's
                // origin and the point sit at the tip, and the plane's Y direction lies along Z.
                Frame3D touchOrigin = (Frame3D)made[0];
                Plane3D plane = (Plane3D)made[1];
                Point3D point = (Point3D)made[2];
                Assert.Equal(new[] { -0.003, 0, 1, 0 }, new[] { Math.Round(touchOrigin.Origin.Y, 9), plane.Origin.Y, plane.YDirection.Z, point.Y });
            }
            finally
            {
                cam.Disconnect();
            }
        }

        /// <summary>
        /// Keeps only length and angle publishings, mapped by name to their value rounded to six
        /// places; any other kind gives null and is dropped, and a repeated name would make
        /// ToDictionary throw.
        /// </summary>
        private static Dictionary<string, double> Reals(object inTool, DocumentId inDocument) =>
            TopSolidCAM.GetFunctionPublishings(inTool, inDocument)
                .Select(p => (p.PublishingName, Value: (p as TopSolidPublishingRealLength)?.PublishingDefinition ?? (p as TopSolidPublishingRealAngle)?.PublishingDefinition))
                .Where(p => p.Value.HasValue).ToDictionary(p => p.PublishingName, p => Math.Round(p.Value.Value, 6));

        /// <summary>
        /// A generator whose export step only records the tools CAMMain loaded.
        /// </summary>
        private class LoadOnly : DataGenerator
        {
            public List<toolDataContainer> Loaded;

            /// <summary>
            /// WTTools is read when CAMMain reaches this step; copying it to a list keeps the tools
            /// for the assertions after the call.
            /// </summary>
            public override void generateExchangeFiles() => Loaded = WTTools.ToList();
        }
    }
}
