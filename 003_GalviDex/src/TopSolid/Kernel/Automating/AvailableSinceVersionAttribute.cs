using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Version attribute for forward compatibility.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Enum |
                    AttributeTargets.Constructor |
                    AttributeTargets.Method |
                    AttributeTargets.Property |
                    AttributeTargets.Field |
                    AttributeTargets.Interface)]
    [ComVisible(true)]
    public class AvailableSinceVersionAttribute : Attribute
    {
        /// <summary>
        /// Creates a version attribute from major, minor, build and revision numbers.
        /// </summary>
        /// <param name="inMajor">Major number</param>
        /// <param name="inMinor">Minor number</param>
        /// <param name="inBuild">Build number</param>
        /// <param name="inRevision">Revision number</param>
        public AvailableSinceVersionAttribute(int inMajor, int inMinor, int inBuild, int inRevision)
        {
            version = (((((inMajor * 100) + inMinor) * 1000) + inBuild) * 1000) + inRevision;
        }

        /// <summary>
        /// Version as a number " MMmmBBBRRR " (MM = major, mm = minor, BBB = build, RRR = revision).
        /// </summary>
        public int Version
        {
            get { return version; }
        }

        /// <summary>
        /// Version as a versionText "major.minor.build.revision" (e.g. "7.06.000.000").
        /// </summary>
        public string VersionText
        {
            get
            {
                // Peels the fields off from the highest one down, removing each one before the
                // next division. For example, 708302080 gives 7, then 8, then 302, then 80.
                int version = this.version;

                int major = version / 100000000;
                version -= major * 100000000;

                int minor = version / 1000000;
                version -= minor * 1000000;

                int build = version / 1000;
                version -= build * 1000;

                int revision = version;

                return string.Format(CultureInfo.InvariantCulture, "{0}.{1:D2}.{2:D3}.{3:D3}", major, minor, build, revision);
            }
        }

        private int version;
    }
}
