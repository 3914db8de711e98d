using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Lists the different types of properties on geometric elements.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum PropertyType
    {
        /// <summary>
        /// Indicates an unclassified property type.
        /// </summary>
        [EnumMember] Unclassified = -1,

        /// <summary>
        /// Indicates that there is no property type.
        /// </summary>
        [EnumMember] None,

        /// <summary>
        /// Indicates a real property type.
        /// </summary>
        [EnumMember] Real,

        /// <summary>
        /// Indicates an integer property type.
        /// </summary>
        [EnumMember] Integer,

        /// <summary>
        /// Indicates a boolean property type.
        /// </summary>
        [EnumMember] Boolean,

        /// <summary>
        /// Indicates a text property type.
        /// </summary>
        [EnumMember] Text,

        /// <summary>
        /// Indicates a datetime property type.
        /// </summary>
        [EnumMember] DateTime
    }
}
