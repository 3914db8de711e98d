using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the possible states during a document life in data management.
    /// </summary>
    [AvailableSinceVersion(7, 9, 302, 160)]
    [DataContract]
    [ComVisible(true)]
    public enum PdmLifeCycleMainState : byte
    {
        /// <summary>
        /// Defines a state with unspecified main life cycle state.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Defines a state with design main life cycle state.
        /// </summary>
        [EnumMember]
        Design,

        /// <summary>
        /// Defines a state with validated main life cycle state.
        /// </summary>
        [EnumMember]
        Validated,

        /// <summary>
        /// Defines a state with obsolete main life cycle state.
        /// </summary>
        [EnumMember]
        Obsolete,

        /// <summary>
        /// Defines a state with deleted main life cycle state.
        /// </summary>
        [EnumMember]
        Deleted
    }
}
