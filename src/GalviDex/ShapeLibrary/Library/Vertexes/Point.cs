/*
 * Point types that describe insert outlines in the plane, plus a 3D tracking point with a radius.
 * Point2D is a plain corner, FilletPoint2D adds a corner radius, and ArcPoint2D wraps a finished
 * SegmentCornerRadius; the segment builder in VertexCalculator branches on these runtime types.
 * Sketch mirrors the same split with SketchPoint and FilletAtPoint. The PointFactory overloads
 * pick the subtype from the radius, and Point2D.Equals is what LinkedList.Find uses when corners
 * are looked up by value.
 */
using GalviDex.ShapeLibrary;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    /// <summary>
    /// The constructor sets only Point and Radius; Name stays null until it is assigned.
    /// </summary>
    public class TrackingPoint
    {
        public System.Windows.Media.Media3D.Point3D Point;
        public double Radius;
        public string Name;

        public TrackingPoint(double x, double y, double z, double radius)
        {
            this.Point = new System.Windows.Media.Media3D.Point3D(x, y, z);
            this.Radius = radius;
        }
    }

    public class Point2D
    {
        public double X;
        public double Y;

        public Point2D(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public override string ToString()
        {
            // Joins the coordinates with a slash, e.g. (1.5, 2) gives "1.5/2"; the number format
            // follows the current culture.
            return this.X + "/" + this.Y;
        }

        public static Point2D PointFactory(double x, double y)
        {
            return new Point2D(x, y);
        }

        /// <summary>
        /// Only a strictly positive radius yields a FilletPoint2D: radius 0.5 gives a fillet
        /// corner, while 0 or -1 give a plain Point2D and the radius is dropped.
        /// </summary>
        public static Point2D PointFactory(double x, double y, double radius)
        {
            if (radius > 0)
            {
                return new FilletPoint2D(x, y, radius);
            }
            else
            {
                return new Point2D(x, y);
            }
        }

        /// <summary>
        /// The comparison allows Calculations' tolerance, which is in millimetres while these
        /// points are in metres, and needs the same runtime type, so a FilletPoint2D
        /// never equals a Point2D at the same place. GetHashCode is not overridden, so hashed
        /// collections may not find equal points.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            Point2D p = (Point2D)obj;

            return (Calculations.TolerantEquals(this.X * 1000, p.X * 1000) && Calculations.TolerantEquals(this.Y * 1000, p.Y * 1000));
        }
    }

    public class Sketch
    {
        public static Sketch PointFactory(double x, double y)
        {
            return new SketchPoint(x, y);
        }

        /// <summary>
        /// Uses the same radius rule as Point2D.PointFactory, but returns the sketch types
        /// FilletAtPoint or SketchPoint.
        /// </summary>
        public static Sketch PointFactory(double x, double y, double radius)
        {
            if (radius > 0)
            {
                return new FilletAtPoint(x, y, radius);
            }
            else
            {
                return new SketchPoint(x, y);
            }
        }
    }

    public class SketchPoint : Sketch
    {
        public double X;
        public double Y;

        /// <summary>
        /// Builds a new Point2D on every read, so changing the returned object leaves X and Y
        /// untouched.
        /// </summary>
        public Point2D Point => new Point2D(this.X, this.Y);

        public SketchPoint(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }
    }

    public class FilletAtPoint : SketchPoint
    {
        public double Radius;

        public FilletAtPoint(double x, double y, double radius) : base(x, y)
        {
            this.Radius = radius;
        }
    }

    public class Arc : Sketch
    {
        public Point2D Start;
        public Point2D End;
        public double Radius;
        public Point2D Center;

        /// <summary>
        /// Leaves Start, End and Center null and Radius zero until callers fill them.
        /// </summary>
        public Arc()
        {
        }

        public Arc(Point2D start, Point2D end, double radius, Point2D center)
        {
            this.Start = start;
            this.End = end;
            this.Radius = radius;
            this.Center = center;
        }
    }

    public class FilletPoint2D : Point2D
    {
        public double Radius;

        public FilletPoint2D(double x, double y, double radius) : base(x, y)
        {
            this.Radius = radius;
        }
    }

    public class ArcPoint2D : Point2D
    {
        public Point2D Start;
        public Point2D End;
        public double Radius;
        public Point2D Center;
        public SegmentCornerRadius Segment;

        /// <summary>
        /// The point's own coordinates are copied once from the segment's CircleCenter, so segment
        /// and CircleCenter must be non-null. Start, End, Radius and Center are not set here; the
        /// segment builder reads Segment directly.
        /// </summary>
        public ArcPoint2D(SegmentCornerRadius segment) : base(segment.CircleCenter.X, segment.CircleCenter.Y)
        {
            this.Segment = segment;
        }
    }
}
