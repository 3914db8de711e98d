namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This structure defines a 3D plane.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public struct Plane3D
    {
        /// <summary>
        /// This structure represents the world coordinate plane OXY.
        /// </summary>
        public static readonly Plane3D OXY = new Plane3D ( Point3D.P0 , Direction3D.DX , Direction3D.DY );

        /// <summary>
        /// This structure represents the world coordinate plane OXZ.
        /// </summary>
        public static readonly Plane3D OXZ = new Plane3D ( Point3D.P0 , Direction3D.DX , Direction3D.DZ );

        /// <summary>
        /// This structure represents the world coordinate plane OYX.
        /// </summary>
        public static readonly Plane3D OYX = new Plane3D ( Point3D.P0 , Direction3D.DY , Direction3D.DX );

        /// <summary>
        /// This structure represents the world coordinate plane OYZ.
        /// </summary>
        public static readonly Plane3D OYZ = new Plane3D ( Point3D.P0 , Direction3D.DY , Direction3D.DZ );

        /// <summary>
        /// This structure represents the world coordinate plane OZX.
        /// </summary>
        public static readonly Plane3D OZX = new Plane3D ( Point3D.P0 , Direction3D.DZ , Direction3D.DX );

        /// <summary>
        /// This structure represents the world coordinate plane OZY.
        /// </summary>
        public static readonly Plane3D OZY = new Plane3D ( Point3D.P0 , Direction3D.DZ , Direction3D.DY );

        /// <summary>
        /// 3D plane origin
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Point3D Origin;

        /// <summary>
        /// 3D plane X direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction3D XDirection;

        /// <summary>
        /// 3D plane Y direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction3D YDirection;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public Plane3D ( Point3D inOrigin , Direction3D inXDirection , Direction3D inYDirection )
        {
            // The constants pair axes in both orders, for example OXY and OYX, which gives
            // opposite normals.
            this.Origin = inOrigin;
            this.XDirection = inXDirection;
            this.YDirection = inYDirection;
        }

        /// <summary>
        /// Returns the 3D plane normal
        /// </summary>
        public Direction3D Normal
        {
            // The normal is the cross product X ^ Y, so swapping the axes flips it: OXY gives +Z
            // and OYX gives -Z.
            get { return ( Direction3D ) ( this.XDirection ^ this.YDirection ); }
        }

        /// <summary>
        /// Returns the absolute coordinates of a point defined in the local coordinate system
        /// </summary>
        public Point3D ToAbsolute ( Point2D inPoint )
        {
            // A 2D point is placed in the plane. For example, OXZ maps (2,3) to (2,0,3).
            return this.Origin + inPoint.X * this.XDirection + inPoint.Y * this.YDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a vector defined in the local coordinate system
        /// </summary>
        public Vector3D ToAbsolute ( Vector2D inVector )
        {
            // The origin is left out because a vector has no position.
            return inVector.X * this.XDirection + inVector.Y * this.YDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a direction defined in the local coordinate system
        /// </summary>
        public Direction3D ToAbsolute ( Direction2D inDirection )
        {
            // The direction is cast back after combining the plane axes, staying unit length when
            // the axes are orthonormal.
            return ( Direction3D ) ( inDirection.X * this.XDirection + inDirection.Y * this.YDirection );
        }

        /// <summary>
        /// Returns the absolute coordinates of an axis defined in the local coordinate system
        /// </summary>
        public Axis3D ToAbsolute ( Axis2D inAxis )
        {
            return new Axis3D ( ToAbsolute ( inAxis.Origin ) , ToAbsolute ( inAxis.Direction ) );
        }

        /// <summary>
        /// Returns the absolute coordinates of a frame defined in the local coordinate system
        /// </summary>
        public Frame3D ToAbsolute ( Frame2D inFrame )
        {
            // A 2D frame has no Z axis, so the plane normal is used as the third axis of the 3D
            // frame.
            return new Frame3D ( ToAbsolute ( inFrame.Origin ) , ToAbsolute ( inFrame.XDirection ) , ToAbsolute ( inFrame.YDirection ) , this.Normal );
        }
    }
}
