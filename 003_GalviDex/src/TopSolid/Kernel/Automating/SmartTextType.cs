using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Some constants giving the type of a <see cref="SmartText"/>.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum SmartTextType
    {
        /// <summary>
        /// No information was known or could be obtained about the smart text type.
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// No type has been determined.
        /// </summary>
        [EnumMember] None,
        /// <summary>
        /// This value is not defined by any entity : its value can be modified by the user.
        /// </summary>
        [EnumMember] Basic,
        /// <summary>
        /// This value is defined as the main or current text of an element.
        /// </summary>
        [EnumMember] Element,
        /// <summary>
        /// This Text value is explicitly defined by the user.
        /// </summary>
        [EnumMember] Item,
        /// <summary>
        /// This value is obtained by evaluating the given formula.
        /// </summary>
        [EnumMember] Formula,
    }
}
