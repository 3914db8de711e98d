using System;
using System.Collections.Generic;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    /// <summary>
    /// An outline made of corners, each sharp or rounded (Point2D.PointFactory), in metres.
    /// Corners run clockwise, as the host draws every corner arc clockwise. Frame of the ISO
    /// inserts and of Threading1408: the inscribed circle's centre is the origin, and the main
    /// tracking corner (the third rounded one, which the turning inserts take) lies lower left,
    /// its edges leaving it along +X and at the nose angle counter-clockwise from +X, so its
    /// bisector runs at half the nose angle.
    /// </summary>
    public abstract class CornerVertexCalculator : VertexCalculator
    {
        public override InsertData SegmentGeometry()
        {
            return CalculateSegmentsWithRadius();
        }

        /// <summary>The corner at distance from the origin in the direction angle (degrees).</summary>
        protected static Point2D Polar(double distance, double angle, double radius)
        {
            return Point2D.PointFactory(distance * Math.Cos(angle * DEG2RAD), distance * Math.Sin(angle * DEG2RAD), radius);
        }
    }

    /// <summary>Round insert (ISO R): one circle about the origin; lengths in millimetres.</summary>
    public class RoundInsertCalculator : VertexCalculator
    {
        private readonly double radius;

        public RoundInsertCalculator(double radius)
        {
            this.radius = MMtoMeter(radius);
        }

        /// <summary>
        /// The circle has no corner, so the whole circle is the one tracking point; its corner is
        /// the point on the circle at 180 degrees, where a nose angle of zero puts it.
        /// </summary>
        public override InsertData SegmentGeometry()
        {
            var corner = new Point2D(-radius, 0);
            var insertData = new InsertData();
            insertData.Segments.AddLast(new SegmentCircle() { Radius = radius });
            insertData.TP.Add(new SegmentCornerRadius()
            {
                CircleCenter = new Point2D(0, 0), Radius = radius, Corner = corner,
                Start = corner, End = corner, AdjacentBefore = corner, AdjacentAfter = corner,
            });
            return insertData;
        }
    }

    /// <summary>
    /// Parallelogram (ISO A, B, K): the edge from the main corner along +X is edgeLength long and
    /// the opposite edge lies twice the inscribed radius above it. Lengths in millimetres, angle
    /// in degrees.
    /// </summary>
    public class RhomboidVertexCalculator : CornerVertexCalculator
    {
        private readonly double inscribedRadius;
        private readonly double noseAngle;
        private readonly double edgeLength;
        private readonly double cornerRadius;

        public RhomboidVertexCalculator(double inscribedRadius, double noseAngle, double edgeLength, double cornerRadius)
        {
            this.inscribedRadius = MMtoMeter(inscribedRadius);
            this.noseAngle = noseAngle;
            this.edgeLength = MMtoMeter(edgeLength);
            this.cornerRadius = MMtoMeter(cornerRadius);
        }

        public override List<Point2D> CalculateCorners()
        {
            // The slanted edge, from the main corner at the nose angle.
            double sx = 2 * inscribedRadius / Math.Tan(noseAngle * DEG2RAD);
            double sy = 2 * inscribedRadius;
            double x = -(edgeLength + sx) / 2, y = -inscribedRadius;
            return new List<Point2D>()
            {
                Point2D.PointFactory(x + edgeLength + sx, y + sy, cornerRadius),
                Point2D.PointFactory(x + edgeLength, y, cornerRadius),
                Point2D.PointFactory(x, y, cornerRadius),
                Point2D.PointFactory(x + sx, y + sy, cornerRadius),
            };
        }
    }

    /// <summary>Rhombus (ISO C, D, E, M, V): a parallelogram with four equal edges.</summary>
    public class RhombusVertexCalculator : RhomboidVertexCalculator
    {
        public RhombusVertexCalculator(double inscribedRadius, double noseAngle, double cornerRadius)
            : base(inscribedRadius, noseAngle, 2 * inscribedRadius / Math.Sin(noseAngle * DEG2RAD), cornerRadius)
        {
        }
    }

    /// <summary>
    /// Regular polygon about the inscribed circle, its lowest edge along +X; lengths in
    /// millimetres.
    /// </summary>
    public class RegularPolygonVertexCalculator : CornerVertexCalculator
    {
        private readonly int sides;
        private readonly double inscribedRadius;
        private readonly double cornerRadius;

        public RegularPolygonVertexCalculator(int sides, double inscribedRadius, double cornerRadius)
        {
            this.sides = sides;
            this.inscribedRadius = MMtoMeter(inscribedRadius);
            this.cornerRadius = MMtoMeter(cornerRadius);
        }

        public override List<Point2D> CalculateCorners()
        {
            double step = 360.0 / sides;
            double distance = inscribedRadius / Math.Cos(step / 2 * DEG2RAD);
            List<Point2D> corners = new();
            // The main corner, at -90 - step/2, comes third.
            for (int i = 0; i < sides; i++)
            {
                corners.Add(Polar(distance, -90 - step / 2 + (2 - i) * step, cornerRadius));
            }
            return corners;
        }
    }

    /// <summary>Triangle (ISO T).</summary>
    public class TriangleVertexCalculator : RegularPolygonVertexCalculator
    {
        public TriangleVertexCalculator(double inscribedRadius, double cornerRadius) : base(3, inscribedRadius, cornerRadius) { }
    }

    /// <summary>Square (ISO S).</summary>
    public class SquareVertexCalculator : RegularPolygonVertexCalculator
    {
        public SquareVertexCalculator(double inscribedRadius, double cornerRadius) : base(4, inscribedRadius, cornerRadius) { }
    }

    /// <summary>Pentagon (ISO P).</summary>
    public class PentagonVertexCalculator : RegularPolygonVertexCalculator
    {
        public PentagonVertexCalculator(double inscribedRadius, double cornerRadius) : base(5, inscribedRadius, cornerRadius) { }
    }

    /// <summary>Hexagon (ISO H).</summary>
    public class HexagonVertexCalculator : RegularPolygonVertexCalculator
    {
        public HexagonVertexCalculator(double inscribedRadius, double cornerRadius) : base(6, inscribedRadius, cornerRadius) { }
    }

    /// <summary>Octagon (ISO O).</summary>
    public class OctagonVertexCalculator : RegularPolygonVertexCalculator
    {
        public OctagonVertexCalculator(double inscribedRadius, double cornerRadius) : base(8, inscribedRadius, cornerRadius) { }
    }

    /// <summary>
    /// Trigon (ISO W): three rounded 80 degree corners and, between them, three sharp 160 degree
    /// bends. The edges touch the inscribed circle, the bends lie as the edges of a circle of
    /// bendInscribedRadius put them (the same value gives the ISO form). Lengths in millimetres.
    /// </summary>
    public class TrigonVertexCalculator : CornerVertexCalculator
    {
        private readonly double inscribedRadius;
        private readonly double cornerRadius;
        private readonly double bendInscribedRadius;

        public TrigonVertexCalculator(double inscribedRadius, double cornerRadius, double bendInscribedRadius)
        {
            this.inscribedRadius = MMtoMeter(inscribedRadius);
            this.cornerRadius = MMtoMeter(cornerRadius);
            this.bendInscribedRadius = MMtoMeter(bendInscribedRadius);
        }

        public override List<Point2D> CalculateCorners()
        {
            List<Point2D> corners = new();
            // From the corner at 100 degrees clockwise, so the main corner, at 220, is the third
            // rounded one.
            for (int i = 0; i < 6; i++)
            {
                corners.Add(i % 2 == 0
                    ? Polar(inscribedRadius / Math.Sin(40 * DEG2RAD), 100 - 60 * i, cornerRadius)
                    : Polar(bendInscribedRadius / Math.Sin(80 * DEG2RAD), 100 - 60 * i, 0));
            }
            return corners;
        }
    }
}
