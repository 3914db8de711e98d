namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This class represents a smart 3D plane.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public class SmartPlane3D : SmartObject
    {
        /// <summary>
        /// This object represents the smart 3D plane OXY.
        /// </summary>
        public static readonly SmartPlane3D OXY = new SmartPlane3D ( Plane3D.OXY , 0 , 1 , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D plane OXZ.
        /// </summary>
        public static readonly SmartPlane3D OXZ = new SmartPlane3D ( Plane3D.OXZ , 0 , 1 , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D plane OYX.
        /// </summary>
        public static readonly SmartPlane3D OYX = new SmartPlane3D ( Plane3D.OYX , 0 , 1 , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D plane OYZ.
        /// </summary>
        public static readonly SmartPlane3D OYZ = new SmartPlane3D ( Plane3D.OYZ , 0 , 1 , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D plane OZX.
        /// </summary>
        public static readonly SmartPlane3D OZX = new SmartPlane3D ( Plane3D.OZX , 0 , 1 , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D plane OZY.
        /// </summary>
        public static readonly SmartPlane3D OZY = new SmartPlane3D ( Plane3D.OZY , 0 , 1 , 0 , 1 );

        /// <summary>
        /// Smart 3D plane type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SmartPlane3DType Type;

        /// <summary>
        /// Geometry
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Plane3D? Geometry;

        /// <summary>
        /// Extent in X minimum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentXMin;

        /// <summary>
        /// Extent in X maximum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentXMax;

        /// <summary>
        /// Extent in Y minimum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentYMin;

        /// <summary>
        /// Extent in Y maximum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentYMax;

        /// <summary>
        /// Smart 3D plane element identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Smart 3D plane item label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Indicates whether or not the smart 3D plane is reversed
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsReversed;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPlane3D ( SmartPlane3DType inType , Plane3D? inGeometry , double? inExtentXMin , double? inExtentXMax , double? inExtentYMin , double? inExtentYMax , ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // Every field is stored as given, so the caller keeps Type consistent with which of
            // Geometry, the four extents, ElementId and ItemLabel are filled.
            this.Type = inType;
            this.Geometry = inGeometry;
            this.ExtentXMin = inExtentXMin;
            this.ExtentXMax = inExtentXMax;
            this.ExtentYMin = inExtentYMin;
            this.ExtentYMax = inExtentYMax;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPlane3D ( Plane3D inGeometry , double inExtentXMin , double inExtentXMax , double inExtentYMin , double inExtentYMax )
        {
            // A basic plane carries its geometry and its X and Y extents; the OXY to OZY constants
            // use 0 to 1 on both axes.
            this.Type = SmartPlane3DType.Basic;
            this.Geometry = inGeometry;
            this.ExtentXMin = inExtentXMin;
            this.ExtentXMax = inExtentXMax;
            this.ExtentYMin = inExtentYMin;
            this.ExtentYMax = inExtentYMax;
            // Empty identifiers mark the plane as self-contained, with no element behind it.
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = false;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPlane3D ( ElementId inElementId , bool inIsReversed )
        {
            // An element plane has no geometry or extents of its own, so all nullable fields are
            // null and only the element and the reversal flag count.
            this.Type = SmartPlane3DType.Element;
            this.Geometry = null;
            this.ExtentXMin = null;
            this.ExtentXMax = null;
            this.ExtentYMin = null;
            this.ExtentYMax = null;
            this.ElementId = inElementId;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartPlane3D ( ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // The label picks one plane of the element, such as ItemLabel.Frame3DXZPlane, and
            // geometry stays null as in the element case.
            this.Type = SmartPlane3DType.Item;
            this.Geometry = null;
            this.ExtentXMin = null;
            this.ExtentXMax = null;
            this.ExtentYMin = null;
            this.ExtentYMax = null;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }
    }
}
