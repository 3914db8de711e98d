using System;
using System.Collections.Generic;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    /// <summary>
    /// Grooving and threading blades, lengths in metres, angles in degrees. Frame: the blade
    /// runs along +X from its back at x = 0 to its cutting end at x = bladeThickness, which the
    /// grooving insert moves to the origin; y = 0 is its middle, bladeWidth wide. The right tip
    /// corner (at -Y) is the first rounded corner, the left one (at +Y) the second.
    /// </summary>
    public abstract class GroovingVertexCalculator : CornerVertexCalculator
    {
        protected readonly double bladeThickness;
        protected readonly double bladeWidth;
        protected readonly double tipRadius;

        protected GroovingVertexCalculator(double bladeThickness, double bladeWidth, double tipRadius)
        {
            this.bladeThickness = bladeThickness;
            this.bladeWidth = bladeWidth;
            this.tipRadius = tipRadius;
        }

        /// <summary>A straight blade from back, its right and left tip corners at rightX and leftX.</summary>
        protected List<Point2D> Blade(double back, double rightX, double leftX)
        {
            double h = bladeWidth / 2;
            return new List<Point2D>()
            {
                Point2D.PointFactory(rightX, -h, tipRadius),
                new Point2D(back, -h),
                new Point2D(back, h),
                Point2D.PointFactory(leftX, h, tipRadius),
            };
        }
    }

    /// <summary>Neutral grooving blade with a square end.</summary>
    public class Grooving1402NVertex : GroovingVertexCalculator
    {
        public Grooving1402NVertex(double bladeThickness, double bladeWidth, double tipRadius)
            : base(bladeThickness, bladeWidth, tipRadius) { }

        public override List<Point2D> CalculateCorners()
        {
            return Blade(0, bladeThickness, bladeThickness);
        }
    }

    /// <summary>
    /// Right or left grooving blade: the end falls back by tipAngle from the leading corner,
    /// which is the right one, or the left one when isCuttingTipAngledAt90Deg (the left hand).
    /// </summary>
    public class Grooving1402LR_Vertex : GroovingVertexCalculator
    {
        private readonly double tipAngle;
        private readonly bool isCuttingTipAngledAt90Deg;
        protected double back = 0;

        public Grooving1402LR_Vertex(double bladeThickness, double bladeWidth, double tipRadius, double tipAngle, bool isCuttingTipAngledAt90Deg)
            : base(bladeThickness, bladeWidth, tipRadius)
        {
            this.tipAngle = tipAngle;
            this.isCuttingTipAngledAt90Deg = isCuttingTipAngledAt90Deg;
        }

        public override List<Point2D> CalculateCorners()
        {
            double trailing = bladeThickness - bladeWidth * Math.Tan(tipAngle * DEG2RAD);
            return isCuttingTipAngledAt90Deg ? Blade(back, trailing, bladeThickness) : Blade(back, bladeThickness, trailing);
        }
    }

    /// <summary>The end of Grooving1402LR_Vertex alone, as deep as it cuts (cuttingDepth).</summary>
    public class Grooving1404LR_Vertex : Grooving1402LR_Vertex
    {
        public Grooving1404LR_Vertex(double bladeThickness, double bladeWidth, double tipRadius, double tipAngle, double cuttingDepth, bool isCuttingTipAngledAt90Deg)
            : base(bladeThickness, bladeWidth, tipRadius, tipAngle, isCuttingTipAngledAt90Deg)
        {
            back = bladeThickness - cuttingDepth;
        }
    }

    /// <summary>
    /// Neutral grooving end, cuttingDepth deep, whose end falls back by tipAngle to both sides
    /// from a sharp point in the middle.
    /// </summary>
    public class Grooving1405N_Vertex : GroovingVertexCalculator
    {
        private readonly double tipAngle;
        private readonly double cuttingDepth;

        public Grooving1405N_Vertex(double bladeThickness, double bladeWidth, double tipRadius, double tipAngle, double cuttingDepth)
            : base(bladeThickness, bladeWidth, tipRadius)
        {
            this.tipAngle = tipAngle;
            this.cuttingDepth = cuttingDepth;
        }

        public override List<Point2D> CalculateCorners()
        {
            double side = bladeThickness - bladeWidth / 2 * Math.Tan(tipAngle * DEG2RAD);
            var corners = Blade(bladeThickness - cuttingDepth, side, side);
            corners.Add(new Point2D(bladeThickness, 0));
            return corners;
        }
    }

    /// <summary>
    /// Neutral full-radius grooving blade: its end is one arc about the blade's middle, of half
    /// the width or, if larger, of tipRadius. The arc is the one tracking point.
    /// </summary>
    public class Grooving1410N_Vertex : GroovingVertexCalculator
    {
        public Grooving1410N_Vertex(double bladeThickness, double bladeWidth, double tipRadius)
            : base(bladeThickness, bladeWidth, tipRadius) { }

        public override List<Point2D> CalculateCorners()
        {
            double h = bladeWidth / 2;
            double radius = Math.Max(tipRadius, h);
            double centre = bladeThickness - radius;
            double side = centre + Math.Sqrt(radius * radius - h * h);
            var arc = new SegmentCornerRadius()
            {
                Start = new Point2D(side, h), End = new Point2D(side, -h), CircleCenter = new Point2D(centre, 0),
                Corner = new Point2D(bladeThickness, 0), Radius = radius,
                AdjacentBefore = new Point2D(0, h), AdjacentAfter = new Point2D(0, -h),
            };
            return new List<Point2D>() { new Point2D(0, -h), new Point2D(0, h), new ArcPoint2D(arc) };
        }
    }

    /// <summary>
    /// Threading blade: its end is a point of noseAngle on the blade's middle. The point and the
    /// two corners where its flanks meet the blade's sides are rounded, the point third.
    /// </summary>
    public class Grooving1406_Vertex : GroovingVertexCalculator
    {
        private readonly double noseAngle;

        public Grooving1406_Vertex(double bladeThickness, double bladeWidth, double tipRadius, double noseAngle)
            : base(bladeThickness, bladeWidth, tipRadius)
        {
            this.noseAngle = noseAngle;
        }

        public override List<Point2D> CalculateCorners()
        {
            double flank = bladeThickness - bladeWidth / 2 / Math.Tan(noseAngle / 2 * DEG2RAD);
            var corners = Blade(0, flank, flank);
            corners.Add(Point2D.PointFactory(bladeThickness, 0, tipRadius));
            return corners;
        }
    }

    /// <summary>
    /// Grooving blade whose cutting tip stands at 90 degrees to its side: a tip cuttingTipWidth
    /// wide, centred half the blade's width before its end, reaches from the blade's left side
    /// (+Y) to its cutting edge at y = xInfluence. Its right corner (towards the end) and its
    /// left corner are the rounded ones. useLength and edgeLength do not change the outline.
    /// </summary>
    public class Grooving1407_Vertex : GroovingVertexCalculator
    {
        protected readonly double xInfluence;
        protected readonly double cuttingTipWidth;

        public Grooving1407_Vertex(double bladeThickness, double bladeWidth, double useLength, double edgeLength, double xInfluence, double cuttingTipWidth, double tipRadius)
            : base(bladeThickness, bladeWidth, tipRadius)
        {
            this.xInfluence = xInfluence;
            this.cuttingTipWidth = cuttingTipWidth;
        }

        public override List<Point2D> CalculateCorners()
        {
            double centre = bladeThickness - bladeWidth / 2;
            return SideTip(
                new List<Point2D>() { Point2D.PointFactory(centre + cuttingTipWidth / 2, xInfluence, tipRadius) },
                new List<Point2D>() { Point2D.PointFactory(centre - cuttingTipWidth / 2, xInfluence, tipRadius) });
        }

        /// <summary>
        /// The blade with a tip on its left side, whose right side drops at the right end of
        /// first and left side rises at the left end of last. A tip that reaches past the blade's
        /// end drops to the blade's right side and makes its end.
        /// </summary>
        protected List<Point2D> SideTip(List<Point2D> first, List<Point2D> last)
        {
            double h = bladeWidth / 2;
            double right = first[first.Count - 1].X, left = last[0].X;
            var corners = new List<Point2D>(first);
            if (right < bladeThickness)
            {
                corners.AddRange(new[] { new Point2D(right, h), new Point2D(bladeThickness, h), new Point2D(bladeThickness, -h) });
            }
            else
            {
                corners.Add(new Point2D(right, -h));
            }
            corners.AddRange(new[] { new Point2D(0, -h), new Point2D(0, h), new Point2D(left, h) });
            corners.AddRange(last);
            return corners;
        }
    }

    /// <summary>
    /// Threading blade of the Grooving1407_Vertex kind: its side tip is a point of noseAngle at
    /// y = xInfluence, whose flanks open to cuttingTipWidth and then run straight to the blade.
    /// The point is the one tracking point.
    /// </summary>
    public class Grooving1407B_Vertex : Grooving1407_Vertex
    {
        private readonly double noseAngle;

        public Grooving1407B_Vertex(double bladeThickness, double bladeWidth, double useLength, double edgeLength, double xInfluence, double cuttingTipWidth, double tipRadius, double noseAngle)
            : base(bladeThickness, bladeWidth, useLength, edgeLength, xInfluence, cuttingTipWidth, tipRadius)
        {
            this.noseAngle = noseAngle;
        }

        public override List<Point2D> CalculateCorners()
        {
            double centre = bladeThickness - bladeWidth / 2;
            double flank = xInfluence - cuttingTipWidth / 2 / Math.Tan(noseAngle / 2 * DEG2RAD);
            return SideTip(
                new List<Point2D>() { Point2D.PointFactory(centre, xInfluence, tipRadius), new Point2D(centre + cuttingTipWidth / 2, flank) },
                new List<Point2D>() { new Point2D(centre - cuttingTipWidth / 2, flank) });
        }
    }

    /// <summary>
    /// Threading insert: a triangle about the inscribed circle (its radius, or else from the
    /// edge length), each corner a tooth of noseAngle, mainCuttingChip deep, rounded at its
    /// point. The teeth stand in the frame of the ISO inserts (CornerVertexCalculator), the main
    /// one's flanks along +X and at noseAngle. Lengths in metres.
    /// </summary>
    public class Threading1408 : CornerVertexCalculator
    {
        private readonly double inscribedRadius;
        private readonly double mainCuttingChip;
        private readonly double tipRadius;
        private readonly double noseAngle;

        public Threading1408(double inscribedRadius, double edgeLength, double mainCuttingChip, double tipRadius, double noseAngle)
        {
            this.inscribedRadius = inscribedRadius > 0 ? inscribedRadius : edgeLength / (2 * Math.Sqrt(3));
            this.mainCuttingChip = mainCuttingChip;
            this.tipRadius = tipRadius;
            this.noseAngle = noseAngle;
        }

        public override List<Point2D> CalculateCorners()
        {
            List<Point2D> corners = new();
            // Clockwise, the main tooth (pointing at 180 + noseAngle / 2) last.
            for (int i = 0; i < 3; i++)
            {
                double inward = noseAngle / 2 + (2 - i) * 120;
                var tip = Polar(2 * inscribedRadius, inward + 180, 0);
                if (mainCuttingChip > 0)
                {
                    corners.Add(Offset(tip, inward - 30, mainCuttingChip / Math.Cos(30 * DEG2RAD)));
                    corners.Add(Offset(tip, inward - noseAngle / 2, mainCuttingChip / Math.Cos(noseAngle / 2 * DEG2RAD)));
                }
                corners.Add(Point2D.PointFactory(tip.X, tip.Y, tipRadius));
                if (mainCuttingChip > 0)
                {
                    corners.Add(Offset(tip, inward + noseAngle / 2, mainCuttingChip / Math.Cos(noseAngle / 2 * DEG2RAD)));
                    corners.Add(Offset(tip, inward + 30, mainCuttingChip / Math.Cos(30 * DEG2RAD)));
                }
            }
            return corners;
        }

        private static Point2D Offset(Point2D point, double angle, double distance)
        {
            return new Point2D(point.X + distance * Math.Cos(angle * DEG2RAD), point.Y + distance * Math.Sin(angle * DEG2RAD));
        }
    }
}
