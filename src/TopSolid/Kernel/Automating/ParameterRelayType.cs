using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the possible parameter relay types attached to a parameter group.
    /// </summary>
    [AvailableSinceVersion(7, 8, 303, 120)]
    [System.Runtime.Serialization.DataContract]
    [ComVisible(true)]
    public enum ParameterRelayType
    {
        /// <summary>
        /// Indicates that the parameter relay type is not specified.
        /// </summary>
        [System.Runtime.Serialization.EnumMember] None = 0,

        /// <summary>
        /// Indicates that the parameter relay type is internal.
        /// </summary>
        [System.Runtime.Serialization.EnumMember] Internal = 1,

        /// <summary>
        /// Indicates that the parameter relay type is for an external application.
        /// </summary>
        [System.Runtime.Serialization.EnumMember] External = 2,

        /// <summary>
        /// Indicates that the parameter relay type is for a project.
        /// </summary>
        [System.Runtime.Serialization.EnumMember] Project = 3
    }
}
