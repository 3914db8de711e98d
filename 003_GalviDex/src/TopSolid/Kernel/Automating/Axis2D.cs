using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// A two-dimensional axis made of an origin and a direction.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Axis2D
    {
        #region Constructor

        /// <summary>
        /// Creates an Axis2D from an origin and a direction.
        /// </summary>
        /// <param name="inOrigin">The origin of the Axis2D to create</param>
        /// <param name="inDirection">The direction of the Axis2D to create</param>
        public Axis2D(Point2D inOrigin, Direction2D inDirection)
        {
            // Stores the origin and direction as they are passed in.
            Origin = inOrigin;
            Direction = inDirection;
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Origin of the Axis2D.
        /// </summary>
        [DataMember()]
        public Point2D Origin;

        /// <summary>
        /// Direction of the Axis2D.
        /// </summary>
        [DataMember()]
        public Direction2D Direction;

        #endregion

        #region Static Members

        /// <summary>
        /// Axis2D supported by vector OX.
        /// </summary>
        public static readonly Axis2D OX = new Axis2D(Point2D.P0, Direction2D.DX);

        /// <summary>
        /// Axis2D supported by vector OY.
        /// </summary>
        public static readonly Axis2D OY = new Axis2D(Point2D.P0, Direction2D.DY);

        #endregion
    }
}
