using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lifecycle main state.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 9, 302, 160)]
    [ComVisible(true)]
    public enum PdmLifeCycleMainState : byte
    {
        /// <summary>
        /// Undefined state.
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Design state.
        /// </summary>
        [EnumMember] Design,

        /// <summary>
        /// Validated state.
        /// </summary>
        [EnumMember] Validated,

        /// <summary>
        /// Obsolete state.
        /// </summary>
        [EnumMember] Obsolete,

        /// <summary>
        /// Deleted state.
        /// </summary>
        [EnumMember] Deleted
    }

}
