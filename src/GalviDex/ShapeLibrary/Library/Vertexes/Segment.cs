/*
 * Segment kinds that make up an insert outline, each running from Start to End. VertexCalculator
 * uses SegmentVertex, with Start and End on the same corner, as a sharp-corner marker, SegmentLine
 * for straight edges and SegmentCornerRadius for rounded corners.
 */
using System.Collections.Generic;
using GalviDex.ShapeLibrary.Library.Vertexes;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    public class Segment
    {
        public Point2D Start;
        public Point2D End;
    }

    public class SegmentVertex : Segment
    {
    }

    public class SegmentLine : Segment
    {
    }

    public class SegmentCornerRadius : Segment
    {
        public Point2D CircleCenter;
        public Point2D Corner;
        public double Radius;
        public Point2D AdjacentBefore;
        public Point2D AdjacentAfter;

        /// <summary>
        /// Start and End begin at the origin instead of null.
        /// </summary>
        public SegmentCornerRadius()
        {
            this.Start = new Point2D(0, 0);
            this.End = new Point2D(0, 0);
        }

        /// <summary>
        /// Builds a new two-item list on every read, holding the current Start and End references.
        /// </summary>
        public List<Point2D> PolygonPoints
        {
            get
            {
                return new List<Point2D>() { Start, End };
            }
        }
    }

    public class SegmentCircle : Segment
    {
        public double Radius;
    }
}
