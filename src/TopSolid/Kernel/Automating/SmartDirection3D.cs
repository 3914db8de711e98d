namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This class represents a smart 3D direction.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public class SmartDirection3D : SmartObject
    {
        /// <summary>
        /// This object represents the smart 3D direction X.
        /// </summary>
        public static readonly SmartDirection3D DX = new SmartDirection3D ( Direction3D.DX , Point3D.P0 );

        /// <summary>
        /// This object represents the smart 3D direction Y.
        /// </summary>
        public static readonly SmartDirection3D DY = new SmartDirection3D ( Direction3D.DY , Point3D.P0 );

        /// <summary>
        /// This object represents the smart 3D direction Z.
        /// </summary>
        public static readonly SmartDirection3D DZ = new SmartDirection3D ( Direction3D.DZ , Point3D.P0 );

        /// <summary>
        /// Smart 3D direction type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SmartDirection3DType Type;

        /// <summary>
        /// Geometry
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction3D? Geometry;

        /// <summary>
        /// Help point
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Point3D? HelpPoint;

        /// <summary>
        /// Smart 3D direction element identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Smart 3D direction item label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Indicates whether or not the smart 3D direction is reversed
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsReversed;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartDirection3D ( SmartDirection3DType inType , Direction3D? inGeometry , Point3D? inHelpPoint , ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // Every field is stored as given, so the caller keeps Type consistent with which of
            // Geometry, HelpPoint, ElementId and ItemLabel are set.
            this.Type = inType;
            this.Geometry = inGeometry;
            this.HelpPoint = inHelpPoint;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartDirection3D ( Direction3D inGeometry , Point3D inHelpPoint )
        {
            // A basic direction carries the direction and a help point, here P0 for the DX, DY and
            // DZ constants, and points at no element.
            this.Type = SmartDirection3DType.Basic;
            this.Geometry = inGeometry;
            this.HelpPoint = inHelpPoint;
            this.ElementId = ElementId.Empty;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = false;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartDirection3D ( ElementId inElementId , bool inIsReversed )
        {
            // The direction and help point are both left null; the receiving side takes them from
            // the element, reversed when inIsReversed is true.
            this.Type = SmartDirection3DType.Element;
            this.Geometry = null;
            this.HelpPoint = null;
            this.ElementId = inElementId;
            this.ItemLabel = ItemLabel.Empty;
            this.IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public SmartDirection3D ( ElementId inElementId , ItemLabel inItemLabel , bool inIsReversed )
        {
            // Same as the element case, but the label selects one item of the element, such as one
            // of the frame axes.
            this.Type = SmartDirection3DType.Item;
            this.Geometry = null;
            this.HelpPoint = null;
            this.ElementId = inElementId;
            this.ItemLabel = inItemLabel;
            this.IsReversed = inIsReversed;
        }
    }
}
