/*
 * Finds the interface's install, data and exchange folders from the registry and an optional .cfg
 * file. It also checks that the connected TopSolid host has a compatible version and an open NC
 * document, and reports problems in message boxes titled with the entry assembly's version. Its
 * main path writes the gathered tool rows to makelist.tls in the exchange folder, then runs
 * WTMakeList.exe from the install folder with that file as argument and waits for it to finish.
 * Each path lookup reads the registry again instead of caching the result, so a failed read shows
 * its warning at every lookup.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using Microsoft;
using Microsoft.Win32;
using TopSolid.Kernel.Automating;

namespace WTTopSolidCAMPutToolList
{
    class PutToolList
    {
        /// <summary>
        /// Used both as the .cfg section name and as the .cfg file name stem, so the settings are
        /// read from OBRETIX-TopSolidCam-Interface.cfg in the data folder.
        /// </summary>
        private const string AppName = "OBRETIX-TopSolidCam-Interface";

        // section=the section of the INI file
        // key=the 'variablename'
        // def=the default value
        // retVal=the buffer into which the data will be retrieved
        // size=the buffer's size
        // filePath=the complete file path to the INI file
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def,
            StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Checks that the TopSolid and OBRETIX-TopSolidCam-Interface versions match.
        /// </summary>
        /// <param name="requiredVersion">Version of TopSolid that the interface supports.</param>
        /// <returns>True if versions are compatible and false otherwise.</returns>
        public static bool CheckTopSolidVersion(int requiredVersion)
        {
            // Divide with 1000000 to get major and minor version together
            if (TopSolidHost.Version / 1000000 != requiredVersion / 1000000)
            {
                // A different major or minor fails whether the host is older or newer, and the
                // message shows only major.minor for both sides.
                ShowInfoMessage("This version of TopSolid is not compatible." +
                    "\nTopSolid version: " + GetMajorMinorVersionString(TopSolidHost.Version) +
                    "\nRequired by interface: " + GetMajorMinorVersionString(requiredVersion));
                return false;
            }
            // Reached only when major and minor match, so a smaller value here means an older
            // build or revision. For example, host 712045003 against required 712050000 both give
            // 712 on division, but the host is smaller, so an update is asked for; a host with a
            // higher build passes.
            if (TopSolidHost.Version < requiredVersion)
            {
                ShowInfoMessage("TopSolid must be updated to use the interface." +
                    "\nTopSolid version: " + GetVersionString(TopSolidHost.Version) +
                    "\nRequired by interface: " + GetVersionString(requiredVersion));
                return false;
            }
            return true;
        }

        private static string GetVersionString(int version)
        {
            int major = version / 100000000;
            int remainder1 = version - major * 100000000;
            int minor = remainder1 / 1000000;
            int remainder2 = remainder1 - minor * 1000000;
            int build = remainder2 / 1000;
            int revision = remainder2 - build * 1000;

            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                major, minor, build, revision);
        }

        /// <summary>
        /// Same split as GetVersionString, stopped after minor, so 712045003 gives "7.12".
        /// </summary>
        private static string GetMajorMinorVersionString(int version)
        {
            int major = version / 100000000;
            int remainder1 = version - major * 100000000;
            int minor = remainder1 / 1000000;
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", major, minor);
        }

        /// <summary>
        /// Checks that the TopSolid state is valid for the operation.
        /// </summary>
        /// <returns>True if state is ok and false otherwise.</returns>
        public static bool CheckTopSolidState()
        {
            DocumentId document = TopSolidHost.Documents.EditedDocument;
            // An empty id means TopSolid has no document being edited.
            if (document.IsEmpty)
            {
                ShowInfoMessage("No document is open in TopSolid.");
                return false;
            }
            string type;
            // The PDM type of the edited document's object must be .TopMillTurn, compared ignoring
            // case; any other document type is refused.
            TopSolidHost.Pdm.GetType(TopSolidHost.Documents.GetPdmObject(TopSolidHost.Documents.EditedDocument), out type);
            if (!type.Equals(".TopMillTurn", StringComparison.InvariantCultureIgnoreCase))
            {
                ShowInfoMessage("No NC Operation project is open in TopSolid.");
                return false;
            }
            return true;
        }

        public static void ShowWarningMessage(string message)
        {
            MessageBox.Show(message, MessageHeader, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        public static void ShowInfoMessage(string message)
        {
            MessageBox.Show(message, MessageHeader, MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Gets a standard message header for message boxes.
        /// </summary>
        private static string MessageHeader
        {
            get
            {
                // Takes the running executable's version and shows only Major.Minor.Build, leaving
                // the revision out.
                Version version = Assembly.GetEntryAssembly().GetName().Version;
                return "OBRETIX-TopSolidCam-Interface " +
                    string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
            }
        }

        /// <summary>
        /// Both ...OK methods discard the path and keep only the result, so the warning shown by
        /// the lookup itself is what the user sees on failure.
        /// </summary>
        public static bool InstallPathOK()
        {
            string installPath;
            return GetInstallPath(out installPath);
        }

        public static bool ExchangePathOK()
        {
            string exchPath;
            return GetExchangePath(out exchPath);
        }

        public static bool GetInstallPath(out string installPath)
        {
            // Registry.GetValue returns null when the key is absent, and the given default when
            // the key exists without a Path value; both cases fall through to the read-failure
            // warning below.
            object objTemp = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\" +
                "Windows\\CurrentVersion\\App Paths\\OBRETIX-TopSolidCAM-Interface.exe", "Path",
                string.Empty);
            if (objTemp != null)
            {
                installPath = objTemp.ToString();
                if (!string.IsNullOrEmpty(installPath))
                {
                    // Adds a trailing backslash so the returned path always ends with one.
                    if (!installPath.EndsWith("\\"))
                        installPath = installPath + @"\";
                    if (!Directory.Exists(installPath))
                    {
                        ShowWarningMessage("OBRETIX-TopSolidCam-Interface install directory" +
                            " doesn't exist: '" + installPath + "'. Reinstall the interface.");
                        return false;
                    }
                    return true;
                }
            }
            ShowWarningMessage("Reading OBRETIX-TopSolidCam-Interface install path value in registry" +
                " failed.");
            // installPath is an out parameter and must be assigned on this failure path; callers
            // that ignore the result get an empty string.
            installPath = string.Empty;
            return false;
        }

        /// <summary>
        /// The whole text of a file named AppData in the install folder is taken as the data folder
        /// path; without that file, the install folder itself is the data folder. Both the .cfg
        /// file and the default Exchange folder are looked up under the folder returned here.
        /// </summary>
        public static string AppDataPath(string installDir)
        {
            string appDataIndicationFile = Path.Combine(installDir, "AppData");
            if (File.Exists(appDataIndicationFile))
                return File.ReadAllText(appDataIndicationFile);
            else
                return installDir;
        }

        public static bool GetExchangePath(out string exchangePath)
        {
            exchangePath = string.Empty;
            string installPath;
            if (GetInstallPath(out installPath))
            {
                // When the .cfg file is missing or has no OutputPath, the Exchange subfolder of
                // the data folder is used.
                string outputPath = GetConfigValue(installPath, "OutputPath");
                if (string.IsNullOrEmpty(outputPath))
                    exchangePath = Path.Combine(AppDataPath(installPath), "Exchange\\");
                else
                {
                    exchangePath = outputPath;
                    // A configured path gets a trailing backslash, like the install path; the
                    // default already ends with one.
                    if (!exchangePath.EndsWith("\\"))
                        exchangePath = exchangePath + @"\";
                }
                // The folder is checked, not created, so it must already exist.
                if (!Directory.Exists(exchangePath))
                {
                    ShowWarningMessage("OBRETIX-TopSolidCam-Interface OutputPath directory doesn't" +
                        " exist: '" + exchangePath + "'. Check the interface configuration.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a key of the AppName section of the .cfg in the data folder; a missing file or key
        /// gives an empty string. The buffer holds at most 254 characters plus the terminator, and
        /// a longer value is cut off.
        /// </summary>
        private static string GetConfigValue(string installPath, string key)
        {
            string configFilePath = Path.Combine(AppDataPath(installPath), AppName + ".cfg");
            StringBuilder returnValue = new StringBuilder(255);
            if (File.Exists(configFilePath))
                GetPrivateProfileString(AppName, key, string.Empty, returnValue, 255, configFilePath);
            return returnValue.ToString();
        }

        /// <summary>
        /// Points TopSolidHost at the host that HostAddress and HostPort in the .cfg name. Without
        /// HostAddress nothing is defined, and Connect uses the local host.
        /// </summary>
        public static void DefineHostConnection()
        {
            string installPath;
            GetInstallPath(out installPath);
            string hostAddress = GetConfigValue(installPath, "HostAddress");
            // HostPort is read only when HostAddress is set. An empty or non-numeric HostPort
            // makes int.Parse throw, and FillData calls this method before its try block.
            if (hostAddress.Length > 0)
                TopSolidHost.DefineConnection(hostAddress, int.Parse(GetConfigValue(installPath, "HostPort"),
                    CultureInfo.InvariantCulture), null, 0);
        }

        /// <summary>
        /// Returns false if the exchange folder is missing or the file can't be written; otherwise
        /// it returns the result of running WTMakeList.exe.
        /// </summary>
        public static bool CreateWTToolList(TopSolidToolListData data)
        {
            string exchPath;
            if (GetExchangePath(out exchPath))
            {
                string filepath = string.Empty;
                try
                {
                    filepath = Path.Combine(exchPath, "makelist.tls");
                    // File.CreateText replaces any earlier makelist.tls in the folder.
                    StreamWriter sw = File.CreateText(filepath);
                    sw.WriteLine(@"*------- LanriNor MakeList File --------");
                    sw.WriteLine(@"FileVersion:""2.0""");
                    sw.WriteLine(@"*	LanriNor tool list");
                    sw.WriteLine(@"ToolListsIdent:""" + data.ListName + @"""");
                    sw.WriteLine(@"ToolListsWho:""" + data.UserName + @"""");
                    sw.WriteLine(@"*------- LanriNor tool assemblies -------");
                    sw.WriteLine(@"* Ident; Ver; T; D; H; R; Operating Time");
                    sw.WriteLine(@"Tools:");
                    // Each tool becomes one line with the pocket number repeated in the T, D and H
                    // columns, and Ver and R left empty. The time is rounded to two places with
                    // Math.Round's default to-even midpoint rule and formatted in the current
                    // culture. For example, ToolID 48, TNr 12 and time 3.456 give
                    // 48;;12;12;12;;3.46, or 3,46 under a culture with a decimal comma.
                    data.Tools.ForEach(t => sw.WriteLine(
                        string.Format("{0};;{1};{1};{1};;{2}", t.ToolID, t.TNr, Math.Round(t.OperatingTime, 2))));
                    sw.Close();
                }
                catch (Exception ex)
                {
                    ShowWarningMessage("Makelist tls file creation failed.\n\nPath: '" + filepath + 
                        "'\nError: " + ex.Message);
                    return false;
                }

                // The path is wrapped in quotes so a folder name with spaces reaches
                // WTMakeList.exe as one argument.
                return StartWTMakeList("\"" + filepath + "\"");
            }
            return false;
        }

        private static bool StartWTMakeList(string arg)
        {
            int exitcode;
            // The exit code is dropped, so true only means the process started and exited.
            return StartProcess("WTMakeList.exe", out exitcode, arg);
        }

        private static bool StartProcess(string exeToStart, out int exitCode, string arg = null)
        {
            try
            {
                string installPath;
                GetInstallPath(out installPath);
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo();
                // Both the executable and its working directory are taken from the install folder.
                process.StartInfo.FileName = Path.Combine(installPath, exeToStart);
                if (!string.IsNullOrEmpty(arg))
                    process.StartInfo.Arguments = arg;
                process.StartInfo.WorkingDirectory = installPath;
                process.Start();
                // WaitForExit blocks until the program ends, so CreateWTToolList returns only
                // after WTMakeList.exe has finished.
                process.WaitForExit();
                exitCode = process.ExitCode;
            }
            catch (Exception ex)
            {
                ShowWarningMessage("Error while starting '" + exeToStart + "' " +
                    (string.IsNullOrEmpty(arg) ? "" : " with argument '" + arg + "'") + ": " +
                    ex.Message);
                // 2 is the exit code reported when the process could not be started or waited on.
                exitCode = 2;
                return false;
            }
            return true;
        }
    }
}
