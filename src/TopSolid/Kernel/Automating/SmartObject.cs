/*
 * Serves as the abstract base of the Smart classes, so one field or parameter typed SmartObject
 * can hold any of them.
 */
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// The data contract serializer accepts, behind a SmartObject-typed member, only subclasses it
    /// knows, and this list names 18 of them; a new subclass must be made known to it to pass
    /// through such a member.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.Serialization.KnownType(typeof(SmartReal))]
    [System.Runtime.Serialization.KnownType(typeof(SmartBoolean))]
    [System.Runtime.Serialization.KnownType(typeof(SmartInteger))]
    [System.Runtime.Serialization.KnownType(typeof(SmartText))]
    [System.Runtime.Serialization.KnownType(typeof(SmartEnumeration))]
    [System.Runtime.Serialization.KnownType(typeof(SmartUserEnumeration))]
    [System.Runtime.Serialization.KnownType(typeof(SmartAxis2D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartAxis3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartDirection2D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartDirection3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartFrame2D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartPlane3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartFrame3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartPoint2D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartPoint3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartSection3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartProfile3D))]
    [System.Runtime.Serialization.KnownType(typeof(SmartShape))]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 6, 0, 0)]
    public abstract class SmartObject
    {
        /// <summary>
        /// Protected, so only subclasses construct it; it holds no state.
        /// </summary>
        protected SmartObject() { }
    }
}
