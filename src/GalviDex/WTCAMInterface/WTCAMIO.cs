using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using GalviDex.Base;

namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// The configuration file of the CAM interface, OBRETIX-TopSolidCam-Interface.cfg in the data
    /// folder: an INI file whose section is named like the file, read and written through kernel32.
    /// </summary>
    public static class WTCAMIO
    {
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string section, string key, string value, string filePath);

        public static string ConfigFilePath
        {
            get { return Path.Combine(WTIO.ApplicationDataRootDirectory, "OBRETIX-TopSolidCam-Interface.cfg"); }
        }

        public static string GetConfigValue(string key)
        {
            return GetConfigValue(ConfigFilePath, key);
        }

        /// <summary>
        /// A missing file or key gives an empty string.
        /// </summary>
        public static string GetConfigValue(string configFilePath, string key)
        {
            StringBuilder value = new StringBuilder(255);
            GetPrivateProfileString(Path.GetFileNameWithoutExtension(configFilePath), key, string.Empty, value, value.Capacity, configFilePath);
            return value.ToString();
        }

        public static void SetConfigValue(string configFilePath, string key, string value)
        {
            WritePrivateProfileString(Path.GetFileNameWithoutExtension(configFilePath), key, value, configFilePath);
        }
    }
}
