using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The different types of boundary loops on a face.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [DataContract]
    [ComVisible(true)]
    public enum LoopType
    {
        /// <summary>
        /// No information was known or could be obtained about the loop type.
        ///  <remarks>Such loop should not be used in user function creation as user function are usually used to modelize upper level features while loop type is usually guessed once 'low level' shape like faces and edges are available.</remarks>
        /// </summary>
        [EnumMember] Unclassified = 0 - 1,
        /// <summary>
        /// This loop is classified and of an unknown type.
        /// </summary>
        [EnumMember] None,
        /// <summary>
        /// This loop is known to be the exterior boundary.
        /// </summary>
        [EnumMember] Outer,
        /// <summary>
        /// This loop is known to be an interior boundary.
        /// </summary>
        [EnumMember] Inner,
        /// <summary>
        /// This loop is classified and supposed to be an exterior boundary.
        /// </summary>
        [EnumMember] LikelyOuter,
        /// <summary>
        /// This loop is classified and supposed to be an interior boundary.
        /// </summary>
        [EnumMember] LikelyInner,
    }
}
