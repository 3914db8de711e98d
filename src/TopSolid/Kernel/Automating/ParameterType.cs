using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the different types of parameters.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum ParameterType
    {
        /// <summary>
        /// Indicates an unclassified parameter type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no parameter type.
        /// </summary>
        [EnumMember] None,

        /// <summary>
        /// Indicates a real parameter type.
        /// </summary>
        [EnumMember] Real,

        /// <summary>
        /// Indicates an integer parameter type.
        /// </summary>
        [EnumMember] Integer,

        /// <summary>
        /// Indicates a boolean parameter type.
        /// </summary>
        [EnumMember] Boolean,

        /// <summary>
        /// Indicates a text parameter type.
        /// </summary>
        [EnumMember] Text,

        /// <summary>
        /// Indicates a datetime parameter type.
        /// </summary>
        [EnumMember] DateTime,

        /// <summary>
        /// Indicates a family parameter type.
        /// </summary>
        [EnumMember] Family,

        /// <summary>
        /// Indicates a code parameter type.
        /// </summary>
        [EnumMember] Code,

        /// <summary>
        /// Indicates an enumeration parameter type.
        /// </summary>
        [EnumMember] Enumeration,

        /// <summary>
        /// Indicates a user enumeration parameter type.
        /// </summary>
        [EnumMember] UserEnumeration
    }
}
