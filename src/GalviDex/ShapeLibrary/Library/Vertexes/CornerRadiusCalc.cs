using System;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    public class CornerRadiusCalc
    {
        /// <summary>
        /// The arc of the corner's radius that touches both edges at the corner: Start lies on the
        /// edge towards previous, End on the edge towards next, so the outline runs previous,
        /// Start, End, next. The corner must be convex for an outline that runs clockwise.
        /// </summary>
        public SegmentCornerRadius RoundedCorner(FilletPoint2D corner, Point2D previous, Point2D next)
        {
            double bx = previous.X - corner.X, by = previous.Y - corner.Y;
            double ax = next.X - corner.X, ay = next.Y - corner.Y;
            double lb = Math.Sqrt(bx * bx + by * by), la = Math.Sqrt(ax * ax + ay * ay);
            bx /= lb; by /= lb; ax /= la; ay /= la;

            // Half the angle between the edges; the centre lies on the bisector.
            double half = Math.Acos(Math.Max(-1.0, Math.Min(1.0, bx * ax + by * ay))) / 2;
            double tangent = corner.Radius / Math.Tan(half);
            double toCentre = corner.Radius / Math.Sin(half);
            double mx = bx + ax, my = by + ay, lm = Math.Sqrt(mx * mx + my * my);

            return new SegmentCornerRadius()
            {
                Start = new Point2D(corner.X + bx * tangent, corner.Y + by * tangent),
                End = new Point2D(corner.X + ax * tangent, corner.Y + ay * tangent),
                CircleCenter = new Point2D(corner.X + mx / lm * toCentre, corner.Y + my / lm * toCentre),
                Corner = corner,
                Radius = corner.Radius,
                AdjacentBefore = previous,
                AdjacentAfter = next,
            };
        }
    }
}
