namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This structure defines a 2D frame.
    /// </summary>
    [AvailableSinceVersion ( 7, 6, 0, 0 )]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.InteropServices.ComVisible ( true )]
    public struct Frame2D
    {
        /// <summary>
        /// This structure represents the world coordinate system.
        /// </summary>
        public static readonly Frame2D OXY = new Frame2D ( Point2D.P0 , Direction2D.DX , Direction2D.DY );

        /// <summary>
        /// 2D frame origin
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Point2D Origin;

        /// <summary>
        /// 2D frame X direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction2D XDirection;

        /// <summary>
        /// 2D frame Y direction
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Direction2D YDirection;

        /// <summary>
        /// Creates a structure from given parameters
        /// </summary>
        public Frame2D ( Point2D inOrigin , Direction2D inXDirection , Direction2D inYDirection )
        {
            this.Origin = inOrigin;
            this.XDirection = inXDirection;
            this.YDirection = inYDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a point defined in the local coordinate system
        /// </summary>
        public Point2D ToAbsolute ( Point2D inPoint )
        {
            // The local X and Y scale the frame axes. For example, origin (1,2) with identity axes
            // maps local (3,4) to absolute (4,6).
            return this.Origin + inPoint.X * this.XDirection + inPoint.Y * this.YDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a vector defined in the local coordinate system
        /// </summary>
        public Vector2D ToAbsolute ( Vector2D inVector )
        {
            // A vector has no position, so the origin is left out and only the axes count.
            return inVector.X * this.XDirection + inVector.Y * this.YDirection;
        }

        /// <summary>
        /// Returns the absolute coordinates of a direction defined in the local coordinate system
        /// </summary>
        public Direction2D ToAbsolute ( Direction2D inDirection )
        {
            // The cast turns the combined vector back into a direction; if the axes are not
            // orthonormal the result may not be unit length before the cast.
            return ( Direction2D ) ( inDirection.X * this.XDirection + inDirection.Y * this.YDirection );
        }

        /// <summary>
        /// Returns the absolute coordinates of an axis defined in the local coordinate system
        /// </summary>
        public Axis2D ToAbsolute ( Axis2D inAxis )
        {
            return new Axis2D ( ToAbsolute ( inAxis.Origin ) , ToAbsolute ( inAxis.Direction ) );
        }

        /// <summary>
        /// Returns the absolute coordinates of a frame defined in the local coordinate system
        /// </summary>
        public Frame2D ToAbsolute ( Frame2D inFrame )
        {
            // Each part of the frame is converted with the matching overload: the origin as a
            // point, the axes as directions.
            return new Frame2D ( ToAbsolute ( inFrame.Origin ) , ToAbsolute ( inFrame.XDirection ) , ToAbsolute ( inFrame.YDirection ) );
        }

        /// <summary>
        /// Returns the local coordinates of a point defined in the absolute coordinate system
        /// </summary>
        public Point2D ToRelative ( Point2D inPoint )
        {
            // The offset from the origin is projected onto each axis with a dot product, which
            // inverts ToAbsolute only when the axes are orthonormal.
            Vector2D vOP = this.Origin | inPoint;
            return new Point2D ( vOP * ( Vector2D ) this.XDirection , vOP * ( Vector2D ) this.YDirection );
        }

        /// <summary>
        /// Returns the local coordinates of a vector defined in the absolute coordinate system
        /// </summary>
        public Vector2D ToRelative ( Vector2D inVector )
        {
            // Like the point case but with no origin offset, since a vector has no position.
            return new Vector2D ( inVector * ( Vector2D ) this.XDirection , inVector * ( Vector2D ) this.YDirection );
        }

        /// <summary>
        /// Returns the local coordinates of a direction defined in the absolute coordinate system
        /// </summary>
        public Direction2D ToRelative ( Direction2D inDirection )
        {
            // The dot products give the components of the direction along each frame axis.
            return new Direction2D ( inDirection * this.XDirection , inDirection * this.YDirection );
        }

        /// <summary>
        /// Returns the local coordinates of an axis defined in the absolute coordinate system
        /// </summary>
        public Axis2D ToRelative ( Axis2D inAxis )
        {
            return new Axis2D ( ToRelative ( inAxis.Origin ) , ToRelative ( inAxis.Direction ) );
        }

        /// <summary>
        /// Returns the local coordinates of a frame defined in the absolute coordinate system
        /// </summary>
        public Frame2D ToRelative ( Frame2D inFrame )
        {
            // Points go through the origin-shifting overload and axes through the direction
            // overload, so the origin is handled only once.
            return new Frame2D ( ToRelative ( inFrame.Origin ) , ToRelative ( inFrame.XDirection ) , ToRelative ( inFrame.YDirection ) );
        }
    }
}
