namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This class represents a smart 3D frame.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public class SmartFrame3D : SmartObject
    {
        /// <summary>
        /// This object represents the smart 3D frame OXYZ.
        /// </summary>
        public static readonly SmartFrame3D OXYZ = new SmartFrame3D ( Frame3D.OXYZ , 0 , 1 , 0 , 1 , 0 , 1 );

        /// <summary>
        /// Smart 3D frame type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SmartFrame3DType Type;

        /// <summary>
        /// Geometry
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Frame3D? Geometry;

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
        /// Extent in Z minimum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentZMin;

        /// <summary>
        /// Extent in Z maximum
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ExtentZMax;

        /// <summary>
        /// Smart 3D frame element identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Smart 3D frame item label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Indicates whether or not the smart 3D frame is reversed
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsReversed;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartFrame3D ( SmartFrame3DType inType , Frame3D? inGeometry , double? inExtentXMin , double? inExtentXMax , double? inExtentYMin , double? inExtentYMax , double? inExtentZMin , double? inExtentZMax , ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // Every field is taken as given, so the caller keeps Type consistent with which of
            // Geometry, the extents, ElementId and ItemLabel are filled.
            this.Type = inType;
            this.Geometry = inGeometry;
            this.ExtentXMin = inExtentXMin;
            this.ExtentXMax = inExtentXMax;
            this.ExtentYMin = inExtentYMin;
            this.ExtentYMax = inExtentYMax;
            this.ExtentZMin = inExtentZMin;
            this.ExtentZMax = inExtentZMax;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartFrame3D ( Frame3D inGeometry , double inExtentXMin , double inExtentXMax , double inExtentYMin , double inExtentYMax , double inExtentZMin , double inExtentZMax )
        {
            // A basic frame carries its own geometry and all six extents, and refers to no
            // element, so ElementId and ItemLabel are set to their Empty values.
            this.Type = SmartFrame3DType.Basic;
            this.Geometry = inGeometry;
            this.ExtentXMin = inExtentXMin;
            this.ExtentXMax = inExtentXMax;
            this.ExtentYMin = inExtentYMin;
            this.ExtentYMax = inExtentYMax;
            this.ExtentZMin = inExtentZMin;
            this.ExtentZMax = inExtentZMax;
            // Empty rather than a default value, so the receiving side can tell a basic frame from
            // one that points at an element.
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
            // Geometry given directly is never reversed; reversal only applies to frames taken
            // from an element or item.
            this.IsReversed = false;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartFrame3D ( ElementId inElementId , bool inIsReversed )
        {
            // An element frame carries no geometry or extents; the receiving side resolves them
            // from the element, so every nullable field is null here.
            this.Type = SmartFrame3DType.Element;
            this.Geometry = null;
            this.ExtentXMin = null;
            this.ExtentXMax = null;
            this.ExtentYMin = null;
            this.ExtentYMax = null;
            this.ExtentZMin = null;
            this.ExtentZMax = null;
            this.ElementId = inElementId;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartFrame3D ( ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // An item frame names a sub-item of the element through the label, for example
            // ItemLabel.Frame3DXYPlane, and like the element case it leaves all geometry null.
            this.Type = SmartFrame3DType.Item;
            this.Geometry = null;
            this.ExtentXMin = null;
            this.ExtentXMax = null;
            this.ExtentYMin = null;
            this.ExtentYMax = null;
            this.ExtentZMin = null;
            this.ExtentZMax = null;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }
    }
}
