/*
 * Holds a 2D axis as a serialisable value made of an origin point and a direction, with two
 * ready-made axes built from the Point2D and Direction2D statics.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [AvailableSinceVersion(7, 6, 0, 0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct Axis2D
    {
        /// <title>2D Axe Origin</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Point2D Origin;

        /// <title>2D Axe Direction</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Direction2D Direction;

        /// <summary>
        /// Stores both values as given, with no check on the direction.
        /// </summary>
        public Axis2D(Point2D inOrigin, Direction2D inDirection)
        {
            Origin = inOrigin;
            Direction = inDirection;
        }

        /// <title>X Axis</title>
        public static readonly Axis2D OX = new Axis2D(Point2D.P0, Direction2D.DX);

        /// <title>Y Axis</title>
        public static readonly Axis2D OY = new Axis2D(Point2D.P0, Direction2D.DY);
    }
}
