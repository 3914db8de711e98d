namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This structure defines a item label.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public struct ItemLabel : System.IEquatable < ItemLabel >
    {
        /// <summary>
        /// Empty item label
        /// </summary>
        public static readonly ItemLabel Empty = new ItemLabel ( 0 , 0 , "" , null );
        
        /// <summary>
        /// 2D frame origin
        /// </summary>
        public static readonly ItemLabel Frame2DOrigin = new ItemLabel ( 112 /*'p'*/ , 1 , "" , null );

        /// <summary>
        /// 2D frame X axis
        /// </summary>
        public static readonly ItemLabel Frame2DXAxis = new ItemLabel ( 97 /*'a'*/ , 2 , "" , null );

        /// <summary>
        /// 2D frame Y axis
        /// </summary>
        public static readonly ItemLabel Frame2DYAxis = new ItemLabel ( 97 /*'a'*/ , 3 , "" , null );

        /// <summary>
        /// 3D frame origin
        /// </summary>
        public static readonly ItemLabel Frame3DOrigin = new ItemLabel ( 112 /*'p'*/ , 1 , "" , null );

        /// <summary>
        /// 3D frame X axis
        /// </summary>
        public static readonly ItemLabel Frame3DXAxis = new ItemLabel ( 97 /*'a'*/ , 2 , "" , null );

        /// <summary>
        /// 3D frame Y axis
        /// </summary>
        public static readonly ItemLabel Frame3DYAxis = new ItemLabel ( 97 /*'a'*/ , 3 , "" , null );

        /// <summary>
        /// 3D frame Z axis
        /// </summary>
        public static readonly ItemLabel Frame3DZAxis = new ItemLabel ( 97 /*'a'*/ , 4 , "" , null );

        /// <summary>
        /// 3D frame XY plane
        /// </summary>
        public static readonly ItemLabel Frame3DXYPlane = new ItemLabel ( 108 /*'l'*/ , 5 , "" , null );

        /// <summary>
        /// 3D frame XZ plane
        /// </summary>
        public static readonly ItemLabel Frame3DXZPlane = new ItemLabel ( 108 /*'l'*/ , 6 , "" , null );

        /// <summary>
        /// 3D frame YZ plane
        /// </summary>
        public static readonly ItemLabel Frame3DYZPlane = new ItemLabel ( 108 /*'l'*/ , 7 , "" , null );

        /// <summary>
        /// Item label type
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private byte type;

        /// <summary>
        /// Item label identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private int id;

        /// <summary>
        /// Item label moniker
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private string moniker;

        /// <summary>
        /// Item label name
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private string name;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public ItemLabel ( byte inType , int inId , string inMoniker , string inName )
        {
            // Moniker is never null after construction, which the == operator and IsEmpty depend
            // on when they compare it with a string.
            if ( inMoniker == null )
            {
                throw new System.Exception ( "Moniker must not be null." );
            }
            else
            {
                // Type and name are stored but not checked; name may be null, as in every
                // predefined label.
                this.type = inType;
                this.id = inId;
                this.moniker = inMoniker;
                this.name = inName;
            }
        }

        /// <summary>
        /// Indicates whether or not the two given structure are equal
        /// </summary>
        public static bool operator == ( ItemLabel inItemLabel1 , ItemLabel inItemLabel2 )
        {
            // Equality uses only id and moniker; type and name are ignored, so two labels that
            // differ only in those compare equal.
            return inItemLabel1.id == inItemLabel2.id && inItemLabel1.moniker == inItemLabel2.moniker;
        }

        /// <summary>
        /// Indicates whether or not the two given structure are different
        /// </summary>
        public static bool operator != ( ItemLabel inItemLabel1 , ItemLabel inItemLabel2 )
        {
            // Kept as the exact negation of == so the two operators always agree.
            return inItemLabel1.id != inItemLabel2.id || inItemLabel1.moniker != inItemLabel2.moniker;
        }

        /// <summary>
        /// Item label type
        /// </summary>
        public byte Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Item label ID
        /// </summary>
        public int Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Item label moniker
        /// </summary>
        public string Moniker
        {
            get { return this.moniker; }
        }

        /// <summary>
        /// Item label name
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Indicates if the item label is empty or not
        /// </summary>
        public bool IsEmpty
        {
            // Empty needs id 0, an empty moniker and a null name; type is not checked, so a label
            // with a nonzero type can still be empty.
            get { return this.id == 0 && this.moniker == "" && this.name == null; }
        }

        /// <summary>
        /// Indicates whether or not the object is an ItemLabel structure and equals to the given one
        /// </summary>
        public override bool Equals ( object inObject )
        {
            // Any non-ItemLabel object, including null, compares unequal.
            return inObject is ItemLabel && this == ( ItemLabel ) inObject;
        }

        /// <summary>
        /// Item label hash code
        /// </summary>
        public override int GetHashCode ()
        {
            // Hashing on id alone keeps equal labels, which share id and moniker, on the same hash
            // code.
            return this.id.GetHashCode ();
        }

        /// <summary>
        /// Indicates whether or not the item label equals to the given one
        /// </summary>
        public bool Equals ( ItemLabel other )
        {
            return this == other;
        }
    }
}
