using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// A three-dimensional axis made of an origin and a direction.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Axis3D
    {
        #region Constructor

        /// <summary>
        /// Creates an Axis3D from an origin and a direction.
        /// </summary>
        /// <param name="inOrigin">The origin of the Axis3D to create</param>
        /// <param name="inDirection">The direction of the Axis3D to create</param>
        public Axis3D(Point3D inOrigin, Direction3D inDirection)
        {
            // Stores the direction exactly as supplied.
            Origin = inOrigin;
            Direction = inDirection;
        }
        #endregion

        #region Data Members

        /// <summary>
        /// Origin of the Axis3D.
        /// </summary>
        [DataMember()]
        public Point3D Origin;

        /// <summary>
        /// Direction of the Axis3D.
        /// </summary>
        [DataMember()]
        public Direction3D Direction;

        #endregion

        /// <summary>
        /// Axis3D supported by vector OX.
        /// </summary>
        public static readonly Axis3D OX = new Axis3D(Point3D.P0, Direction3D.DX);

        /// <summary>
        /// Axis3D supported by vector OY.
        /// </summary>
        public static readonly Axis3D OY = new Axis3D(Point3D.P0, Direction3D.DY);

        /// <summary>
        /// Axis3D supported by vector OZ.
        /// </summary>
        public static readonly Axis3D OZ = new Axis3D(Point3D.P0, Direction3D.DZ);
    }
}
