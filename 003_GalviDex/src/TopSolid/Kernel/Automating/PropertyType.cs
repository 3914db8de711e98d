using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the value type of a <see cref="Property"/>.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PropertyType
    {
        /// <summary>
        /// No known value type.
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// Undefined value type.
        /// </summary>
        [EnumMember] None,
        /// <summary>
        /// This property is a real.
        /// </summary>
        [EnumMember] Real,
        /// <summary>
        /// This property is an integer.
        /// </summary>
        [EnumMember] Integer,
        /// <summary>
        /// This property is a Boolean value.
        /// </summary>
        [EnumMember] Boolean,
        /// <summary>
        /// This property is a string.
        /// </summary>
        [EnumMember] Text,
        /// <summary>
        /// This property is a date.
        /// </summary>
        [EnumMember] DateTime,
    }
}
