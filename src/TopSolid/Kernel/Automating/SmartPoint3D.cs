namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This class represents a smart 3D point.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public class SmartPoint3D : SmartObject
    {
        /// <summary>
        /// This object represents the smart 3D point P0.
        /// </summary>
        public static readonly SmartPoint3D P0 = new SmartPoint3D ( Point3D.P0 );

        /// <summary>
        /// Smart 3D point type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SmartPoint3DType Type;

        /// <summary>
        /// Geometry
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Point3D? Geometry;

        /// <summary>
        /// Smart 3D point element identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Smart 3D point item label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPoint3D ( SmartPoint3DType inType , Point3D? inGeometry , ElementId inElementId , ItemLabel inItemLabel )
        {
            // Fields are stored as given; a point has no reversal flag, unlike the other smart
            // geometry types.
            this.Type = inType;
            this.Geometry = inGeometry;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPoint3D ( Point3D inGeometry )
        {
            // A basic point carries only its coordinates and refers to no element.
            this.Type = SmartPoint3DType.Basic;
            this.Geometry = inGeometry;
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPoint3D ( ElementId inElementId )
        {
            // The element supplies the point, so Geometry is null.
            this.Type = SmartPoint3DType.Element;
            this.Geometry = null;
            this.ElementId = inElementId;
            this.ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPoint3D ( ElementId inElementId , ItemLabel inItemLabel )
        {
            // The label names the item of the element that supplies the point.
            this.Type = SmartPoint3DType.Item;
            this.Geometry = null;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
        }
    }
}
