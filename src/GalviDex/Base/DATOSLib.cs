/*
 * Declares P/Invoke entry points into the native library DATOSLib. Each one returns a bool, and
 * results come back through ref parameters, which C# requires callers to initialize before the
 * call.
 */
namespace GalviDex.Base
{
    using System.Runtime.InteropServices;

    public static class DATOSLib
    {
        /// <summary>
        /// The library is loaded by name on first use, and a DllNotFoundException is thrown if it
        /// cannot be found.
        /// </summary>
        [DllImport("DATOSLib")]
        public static extern bool CheckApp(int ClientIdentification, int AppCode, int PortType, int PortNr, ref int Rnd1, ref int Rnd2, ref int Check);

        [DllImport("DATOSLib")]
        public static extern bool GetSerialNo(int ClientIdentification, ref int SerialNo);

        [DllImport("DATOSLib")]
        public static extern bool GetVersionInfo(int ClientIdentification, ref int major, ref int minor, ref int rev, ref int driver);

        [DllImport("DATOSLib")]
        public static extern bool QueryAppLicenses(int ClientIdentification, int AppCode, ref int Total, ref int Used);

        [DllImport("DATOSLib")]
        public static extern bool ReleaseApp(int ClientIdentification, int AppCode);
    }
}
