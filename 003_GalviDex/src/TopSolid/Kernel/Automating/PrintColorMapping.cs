using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The color mode used during printing.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PrintColorMapping
    {
        /// <summary>
        /// Use color mode.
        /// </summary>
        [EnumMember] Color = 0,
        /// <summary>
        /// Use grey levels mode.
        /// </summary>
        [EnumMember] GreyLevels,
        /// <summary>
        /// Use black and white mode.
        /// </summary>
        [EnumMember] BlackAndWhite,
    }
}
