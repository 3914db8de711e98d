using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the value type of a <see cref="Parameter"/>.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum ParameterType
    {
        /// <summary>
        /// No information was known or could be obtained about the parameter type.
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// No type has been determined.
        /// </summary>
        [EnumMember] None,
        /// <summary>
        /// This parameter is a real.
        /// </summary>
        [EnumMember] Real,
        /// <summary>
        /// This parameter is an integer.
        /// </summary>
        [EnumMember] Integer,
        /// <summary>
        /// This parameter is a Boolean value.
        /// </summary>
        [EnumMember] Boolean,
        /// <summary>
        /// This parameter is a string.
        /// </summary>
        [EnumMember] Text,
        /// <summary>
        /// This parameter is a date.
        /// </summary>
        [EnumMember] DateTime,
        /// <summary>
        /// This parameter is a family.
        /// </summary>
        [EnumMember] Family,
        /// <summary>
        /// This parameter is a code.
        /// </summary>
        [EnumMember] Code,
        /// <summary>
        /// This parameter is an enumeration.
        /// </summary>
        [EnumMember] Enumeration,
        /// <summary>
        /// This parameter is a user enumeration.
        /// </summary>
        [EnumMember] UserEnumeration,
    }
}
