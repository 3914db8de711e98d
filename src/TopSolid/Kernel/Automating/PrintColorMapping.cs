using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Represents the different color mappings.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PrintColorMapping
    {
        /// <summary>
        /// Specifies that colors should be used as they appear in the document.
        /// </summary>
        [EnumMember]
        Color = 0,

        /// <summary>
        /// Specifies that colors should be mapped to shades of grey.
        /// </summary>
        [EnumMember]
        GreyLevels = 1,

        /// <summary>
        /// Specifies that colors should be mapped to black.
        /// </summary>
        [EnumMember]
        BlackAndWhite = 2
    }
}
