using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Current object describes how the current parameter is relayed with other parameters of the same document and other linked documents.
    /// </summary>
    [AvailableSinceVersion(7, 8, 303, 120)]
    [DataContract]
    [ComVisible(true)]
    public enum ParameterRelayType
    {
        /// <summary>
        /// Not to be used.
        /// </summary>
        [EnumMember] None = (byte)'\0',

        /// <summary>
        /// In the current document the current parameter is relayed with an other parameter.
        /// </summary>
        [EnumMember] Internal = 1,

        /// <summary>
        /// In a linked document with the current document the current parameter is relayed with a parameter contained in a dependent document.
        /// </summary>
        [EnumMember] External = 2,

        /// <summary>
        /// In a dependent document, the current parameter is relayed with a parameter contained in a linked document with the current document.
        /// </summary>
        [EnumMember] Project = 3,
    }
}
