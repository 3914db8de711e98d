using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using StandInHost;
using WTTopSolidCAMPutToolList;
using Xunit;

namespace GalviDex.Tests
{
    // Runs Put tool list's Main against the stand-in host, with an install folder, a .cfg and the
    // registry laid out as the start script does.
    [Collection("Registry")]
    public class PutToolListTests : IDisposable
    {
        private const string Host = "Version=710300128\nLogin=operator\nDocument=Project-42\nType=.TopMillTurn\n" +
            "[Tool]\nText ToolDescription=48, 3 flutes carbide\nText PocketDescription=Pocket 1\nReal $FeedRateTime=13.576\n" +
            "[Tool]\nText ToolDescription=Probe\nText PocketDescription=Pocket 3\nReal $FeedRateTime=1.5\n" +
            "[Tool]\nText ToolDescription=7 Drill 8.5\nText PocketDescription=Pocket 12A\nReal $FeedRateTime=14.814\n" +
            "[Tool]\nText ToolDescription=12 Mill\nText PocketDescription=Pocket 5\n";

        private readonly string work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private string Install => Path.Combine(work, "install");
        private string Exchange => Path.Combine(Install, "Exchange");

        public PutToolListTests()
        {
            Directory.CreateDirectory(Exchange);
            // WTMakeList.exe stands in as a script that notes its argument; the link gives the
            // "<install>\" folder that the program starts it in.
            File.WriteAllText(Path.Combine(Install, "WTMakeList.exe"), "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/started\"\n");
            Process.Start(new ProcessStartInfo("sh", "-c 'chmod +x install/WTMakeList.exe && ln -s install \"install\\\\\"'")
                { WorkingDirectory = work, UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(work, "registry"));
        }

        public void Dispose() => Directory.Delete(work, true);

        [Fact]
        public void WritesTheToolListOfTheEditedDocumentAndStartsWTMakeList()
        {
            List<string> messages = Run(Host, Exchange);

            Assert.Empty(messages);
            string list = Path.Combine(Exchange, "makelist.tls");
            Assert.Equal(new[]
            {
                "*------- LanriNor MakeList File --------",
                "FileVersion:\"2.0\"",
                "*\tLanriNor tool list",
                "ToolListsIdent:\"Project-42\"",
                "ToolListsWho:\"operator\"",
                "*------- LanriNor tool assemblies -------",
                "* Ident; Ver; T; D; H; R; Operating Time",
                "Tools:",
                "48;;1;1;1;;13.58",
                "7;;;;;;14.81",
                "12;;5;5;5;;0",
            }, File.ReadAllLines(list));
            Assert.Equal(list, File.ReadAllText(Path.Combine(Install, "started")).Trim().Replace('\\', '/'));
        }

        [Theory]
        [InlineData("Document=Project-42\n", "", "No document is open in TopSolid.")]
        [InlineData(".TopMillTurn", ".TopPrt", "No NC Operation project is open in TopSolid.")]
        [InlineData("710300128", "710299999", "TopSolid must be updated to use the interface.")]
        [InlineData("710300128", "711300128", "This version of TopSolid is not compatible.")]
        [InlineData("Exchange", "Missing", "OBRETIX-TopSolidCam-Interface OutputPath directory doesn't exist")]
        public void RefusesWithAMessage(string inText, string inReplacement, string inMessage)
        {
            // inText is replaced in the host data or in the OutputPath, wherever it stands.
            List<string> messages = Run(Host.Replace(inText, inReplacement), Exchange.Replace(inText, inReplacement));

            Assert.StartsWith(inMessage, Assert.Single(messages));
            Assert.False(File.Exists(Path.Combine(Exchange, "makelist.tls")));
            Assert.False(File.Exists(Path.Combine(Install, "started")));
        }

        // Serves inHost on a free port named in the .cfg, runs the program and returns the texts
        // of the message boxes it showed.
        private List<string> Run(string inHost, string inOutputPath)
        {
            string hostFile = Path.Combine(work, "document.host");
            File.WriteAllText(hostFile, inHost);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            File.WriteAllText(Path.Combine(Install, "OBRETIX-TopSolidCam-Interface.cfg"),
                "[OBRETIX-TopSolidCam-Interface]\nOutputPath=" + inOutputPath + "\nHostAddress=127.0.0.1\nHostPort=" + port + "\n");

            // The program runs as the entry assembly of its own domain, as when it is started.
            AppDomain program = AppDomain.CreateDomain("PutToolList", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                using (new HostServer(DocumentModel.Load(hostFile), port))
                {
                    program.SetData("install", Install);
                    program.DoCallBack(Prepare);
                    program.ExecuteAssembly(typeof(TopSolidToolListData).Assembly.Location);
                }
                return (List<string>)program.GetData("messages");
            }
            finally
            {
                AppDomain.Unload(program);
            }
        }

        private static Timer timer;

        // In the program's domain: registers the install folder, and closes each message box that
        // the program shows, keeping the text.
        private static void Prepare()
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" +
                "OBRETIX-TopSolidCAM-Interface.exe", "Path", AppDomain.CurrentDomain.GetData("install"));
            List<string> messages = new List<string>();
            AppDomain.CurrentDomain.SetData("messages", messages);
            timer = MessageBoxes.Close(messages);
        }
    }
}
