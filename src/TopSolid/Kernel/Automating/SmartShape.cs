/*
 * Describes a shape held only as a reference to an element with a type tag, with no item label and
 * no geometry.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [AvailableSinceVersion(7, 8, 302, 80)]
    public class SmartShape : SmartObject
    {
        /// <title>Type</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartShapeType Type;

        /// <title>Element Id</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementId ElementId;

        public SmartShape(SmartShapeType inType, ElementId inElementId)
        {
            Type = inType;
            ElementId = inElementId;
        }

        /// <summary>
        /// Element form: the type is fixed to Element and the element id is kept as given.
        /// </summary>
        public SmartShape(ElementId inElementId)
        {
            Type = SmartShapeType.Element;
            ElementId = inElementId;
        }
    }
}
