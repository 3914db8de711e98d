namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This structure defines a 3D frame.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public struct Frame3D
    {
        /// <summary>
        /// This structure represents the world coordinate system.
        /// </summary>
        public static readonly Frame3D OXYZ = new Frame3D ( Point3D.P0 , Direction3D.DX , Direction3D.DY , Direction3D.DZ );

        /// <summary>
        /// 3D frame origin
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Point3D Origin;

        /// <summary>
        /// 3D frame X direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction3D XDirection;

        /// <summary>
        /// 3D frame Y direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction3D YDirection;

        /// <summary>
        /// 3D frame Z direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction3D ZDirection;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public Frame3D ( Point3D inOrigin , Direction3D inXDirection , Direction3D inYDirection , Direction3D inZDirection )
        {
            this.Origin = inOrigin;
            this.XDirection = inXDirection;
            this.YDirection = inYDirection;
            this.ZDirection = inZDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a point defined in the local coordinate system
        /// </summary>
        public Point3D ToAbsolute ( Point3D inPoint )
        {
            // For example, origin (1,0,0) with identity axes maps local (0,2,3) to absolute
            // (1,2,3).
            return this.Origin + inPoint.X * this.XDirection + inPoint.Y * this.YDirection + inPoint.Z * this.ZDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a vector defined in the local coordinate system
        /// </summary>
        public Vector3D ToAbsolute ( Vector3D inVector )
        {
            // A vector has no position, so the origin is left out.
            return inVector.X * this.XDirection + inVector.Y * this.YDirection + inVector.Z * this.ZDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a direction defined in the local coordinate system
        /// </summary>
        public Direction3D ToAbsolute ( Direction3D inDirection )
        {
            // The combination is cast back to a direction; with orthonormal axes the unit length
            // is kept.
            return ( Direction3D ) ( inDirection.X * this.XDirection + inDirection.Y * this.YDirection + inDirection.Z * this.ZDirection );
        }

        /// <summary>
        /// Returns the absolute coordinates of an axis defined in the local coordinate system
        /// </summary>
        public Axis3D ToAbsolute ( Axis3D inAxis )
        {
            return new Axis3D ( ToAbsolute ( inAxis.Origin ) , ToAbsolute ( inAxis.Direction ) );
        }

        /// <summary>
        /// Returns the absolute coordinates of a plane defined in the local coordinate system
        /// </summary>
        public Plane3D ToAbsolute ( Plane3D inPlane )
        {
            // The plane origin is moved as a point and its two axes as directions, so a plane's
            // position and orientation both go through this frame.
            return new Plane3D ( ToAbsolute ( inPlane.Origin ) , ToAbsolute ( inPlane.XDirection ) , ToAbsolute ( inPlane.YDirection ) );
        }

        /// <summary>
        /// Returns the absolute coordinates of a frame defined in the local coordinate system
        /// </summary>
        public Frame3D ToAbsolute ( Frame3D inFrame )
        {
            return new Frame3D ( ToAbsolute ( inFrame.Origin ) , ToAbsolute ( inFrame.XDirection ) , ToAbsolute ( inFrame.YDirection ) , ToAbsolute ( inFrame.ZDirection ) );
        }

        /// <summary>
        /// Returns the local coordinates of a point defined in the absolute coordinate system
        /// </summary>
        public Point3D ToRelative ( Point3D inPoint )
        {
            // Dot products of the offset with each axis give the local coordinates; this is the
            // inverse of ToAbsolute only for orthonormal axes.
            Vector3D vOP = this.Origin | inPoint;
            return new Point3D ( vOP * ( Vector3D ) this.XDirection , vOP * ( Vector3D ) this.YDirection , vOP * ( Vector3D ) this.ZDirection );
        }

        /// <summary>
        /// Returns the local coordinates of a vector defined in the absolute coordinate system
        /// </summary>
        public Vector3D ToRelative ( Vector3D inVector )
        {
            // Like the point case but with no origin offset.
            return new Vector3D ( inVector * ( Vector3D ) this.XDirection , inVector * ( Vector3D ) this.YDirection , inVector * ( Vector3D ) this.ZDirection );
        }

        /// <summary>
        /// Returns the local coordinates of a direction defined in the absolute coordinate system
        /// </summary>
        public Direction3D ToRelative ( Direction3D inDirection )
        {
            // Each component is the dot product of the direction with one frame axis.
            return new Direction3D ( inDirection * this.XDirection , inDirection * this.YDirection , inDirection * this.ZDirection );
        }

        /// <summary>
        /// Returns the local coordinates of an axis defined in the absolute coordinate system
        /// </summary>
        public Axis3D ToRelative ( Axis3D inAxis )
        {
            return new Axis3D ( ToRelative ( inAxis.Origin ) , ToRelative ( inAxis.Direction ) );
        }

        /// <summary>
        /// Returns the local coordinates of a plane defined in the absolute coordinate system
        /// </summary>
        public Plane3D ToRelative ( Plane3D inPlane )
        {
            return new Plane3D ( ToRelative ( inPlane.Origin ) , ToRelative ( inPlane.XDirection ) , ToRelative ( inPlane.YDirection ) );
        }

        /// <summary>
        /// Returns the local coordinates of a frame defined in the absolute coordinate system
        /// </summary>
        public Frame3D ToRelative ( Frame3D inFrame )
        {
            // The origin is converted as a point and the three axes as directions, so translation
            // applies only to the origin.
            return new Frame3D ( ToRelative ( inFrame.Origin ) , ToRelative ( inFrame.XDirection ) , ToRelative ( inFrame.YDirection ) , ToRelative ( inFrame.ZDirection ) );
        }
    }
}
