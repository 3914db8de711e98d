using System;

namespace GalviDex.ShapeLibrary
{
    /// <summary>
    /// A point of the tool outline in millimetres; x runs along the tool axis, y is the radius.
    /// Immutable, so entities can share one point.
    /// </summary>
    public struct Point
    {
        public readonly double x;
        public readonly double y;

        public static readonly Point Zero = new Point(0, 0);

        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// The point at the distance r from this one in the direction angle (degrees,
        /// counter-clockwise from the x axis), as the angles of a GEO arc are kept.
        /// </summary>
        public Point PolarToPoint(double r, double angle)
        {
            double a = angle * Math.PI / 180.0;
            return new Point(x + r * Math.Cos(a), y + r * Math.Sin(a));
        }

        public bool TolerantEquals(Point p)
        {
            return Calculations.TolerantEquals(x, p.x) && Calculations.TolerantEquals(y, p.y);
        }

        internal double DistanceTo(Point p)
        {
            return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y));
        }
    }
}
