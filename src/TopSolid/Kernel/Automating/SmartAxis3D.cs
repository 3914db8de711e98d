namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This class represents a smart 3D axis.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public class SmartAxis3D : SmartObject
    {
        /// <summary>
        /// This object represents the smart 3D axis OX.
        /// </summary>
        public static readonly SmartAxis3D OX = new SmartAxis3D ( Axis3D.OX , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D axis OY.
        /// </summary>
        public static readonly SmartAxis3D OY = new SmartAxis3D ( Axis3D.OY , 0 , 1 );

        /// <summary>
        /// This object represents the smart 3D axis OZ.
        /// </summary>
        public static readonly SmartAxis3D OZ = new SmartAxis3D ( Axis3D.OZ , 0 , 1 );

        /// <summary>
        /// Smart 3D axis type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SmartAxis3DType Type;

        /// <summary>
        /// Geometry
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Axis3D? Geometry;

        /// <summary>
        /// Extent minimum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentMin;

        /// <summary>
        /// Extent maximum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentMax;

        /// <summary>
        /// Smart 3D axis element identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Smart 3D axis item label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Indicates whether or not the smart 3D axis is reversed
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsReversed;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartAxis3D ( SmartAxis3DType inType , Axis3D? inGeometry , double? inExtentMin , double? inExtentMax , ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // Every field is stored as given, so the caller keeps Type consistent with which of
            // Geometry, ExtentMin, ExtentMax, ElementId and ItemLabel are filled.
            this.Type = inType;
            this.Geometry = inGeometry;
            this.ExtentMin = inExtentMin;
            this.ExtentMax = inExtentMax;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartAxis3D ( Axis3D inGeometry , double inExtentXMin , double inExtentXMax )
        {
            // The X in the parameter names does not matter: the two values go into the single
            // extent range along the axis, 0 to 1 for OX, OY and OZ.
            this.Type = SmartAxis3DType.Basic;
            this.Geometry = inGeometry;
            this.ExtentMin = inExtentXMin;
            this.ExtentMax = inExtentXMax;
            // A basic axis carries its own geometry, so it refers to no element and is never
            // reversed.
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = false;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartAxis3D ( ElementId inElementId , bool inIsReversed )
        {
            // An element axis has no geometry or extents of its own; all nullable fields are null
            // and the element supplies them.
            this.Type = SmartAxis3DType.Element;
            this.Geometry = null;
            this.ExtentMin = null;
            this.ExtentMax = null;
            this.ElementId = inElementId;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartAxis3D ( ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // The label picks one axis of the element, for example ItemLabel.Frame3DZAxis.
            this.Type = SmartAxis3DType.Item;
            this.Geometry = null;
            this.ExtentMin = null;
            this.ExtentMax = null;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }
    }
}
