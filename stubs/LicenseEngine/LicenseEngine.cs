// Stand-in for the product's licence engine (ModuleLicense, Licenses, WTLicense and
// WTIllegalLicenseException), which is not part of this source and whose code rules are unknown.
// It knows no valid licence code and no licensed module: every code is refused, the clipboard
// holds no valid licence, and nothing can pass it. Compiled into the GalviDex library
// (src/GalviDex.csproj).
using System.Collections.Generic;

namespace GalviDex.Base
{
    /// <summary>
    /// A licence code that is not valid.
    /// </summary>
    public class WTIllegalLicenseException : WTException
    {
        public WTIllegalLicenseException() : base("The licence code is not valid.")
        {
        }
    }

    public static class WTLicense
    {
        /// <summary>
        /// Switches from the hardware protection to the software licence of the modules given;
        /// with no licensed module it is refused.
        /// </summary>
        public static void SetHWProtSWLic(bool moduleWT, bool moduleNC)
        {
            throw new WTIllegalLicenseException();
        }
    }
}

namespace GalviDex.Platform.WTEntities
{
    using GalviDex.Base;

    /// <summary>
    /// The modules of the product and their licences: OBRETIX (WT) and NC, none of them licensed.
    /// </summary>
    public static class ModuleLicense
    {
        public static void Refresh()
        {
        }

        public static IList<string> GetYetRegisteredList()
        {
            return new List<string>();
        }

        public static IList<string> GetNonRegisteredList()
        {
            return new List<string> { "OBRETIX", "NC" };
        }

        /// <summary>
        /// The module a code licenses; empty for a code that is not valid, which every code is.
        /// </summary>
        public static string GetModuleName(string code)
        {
            return "";
        }

        public static string[] GetCancelledCodes(string code)
        {
            throw new WTIllegalLicenseException();
        }

        /// <summary>
        /// The valid licence codes on the clipboard with their modules: there are none.
        /// </summary>
        public static Dictionary<string, string> GetClipboardLicenses(bool silent)
        {
            throw new WTIllegalLicenseException();
        }
    }

    public static class Licenses
    {
        public static void AddLicense(string code, string[] cancelledCodes)
        {
            throw new WTIllegalLicenseException();
        }
    }
}
