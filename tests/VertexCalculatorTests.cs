using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.ShapeLibrary.Library.Vertexes;
using GalviDex.WTTopSolidCAMInterface;
using Xunit;

namespace GalviDex.Tests
{
    // The insert outlines in millimetres (the calculators give metres): lines from start to end,
    // corner arcs from start to end (clockwise) about their centre. None of this touches Media3D.
    public class VertexCalculatorTests
    {
        static string Mm(Point2D p)
        {
            return FormattableString.Invariant($"{p.X * 1000:0.000},{p.Y * 1000:0.000}");
        }

        static List<string> Describe(InsertData insert)
        {
            return insert.Segments.Select(s => s is SegmentCornerRadius arc
                ? $"arc {Mm(arc.Start)} {Mm(arc.End)} c {Mm(arc.CircleCenter)}"
                : $"line {Mm(s.Start)} {Mm(s.End)}").ToList();
        }

        // IC 12.7, r 0.8: edges 12.7 / sin 80 long, the main corner A at
        // (-(12.896 + 12.7 / tan 80) / 2, -6.35); its arc touches the edges r / tan 40 = 0.953
        // from A, centre r / sin 40 from A on the bisector at 40 degrees.
        [Fact]
        public void Rhombus80RoundsEachCornerAndJoinsThemByTheEdges()
        {
            var segments = Describe(new RhombusVertexCalculator(6.35, 80, 0.8).SegmentGeometry());

            Assert.Equal(8, segments.Count);
            Assert.Equal("arc -6.614,-6.350 -7.402,-5.411 c -6.614,-5.550", segments[4]);
            Assert.Equal("line 4.657,-6.350 -6.614,-6.350", segments[3]);
            // A closed loop: each segment starts where the one before it ends.
            for (int i = 0; i < segments.Count; i++)
            {
                Assert.Equal(segments[i].Split(' ')[2], segments[(i + 1) % segments.Count].Split(' ')[1]);
            }
        }

        // IC 10, no radius: corners 10 from the centre at 90, -30 and -150 degrees, joined by lines.
        [Fact]
        public void SharpTriangleIsThreeLines()
        {
            Assert.Equal(new[]
            {
                "line 0.000,10.000 8.660,-5.000",
                "line 8.660,-5.000 -8.660,-5.000",
                "line -8.660,-5.000 0.000,10.000",
            }, Describe(new TriangleVertexCalculator(5, 0).SegmentGeometry()));
        }

        [Fact]
        public void RoundInsertIsOneCircleAndItsTrackingPoint()
        {
            var insert = new RoundInsertCalculator(6).SegmentGeometry();

            var circle = Assert.IsType<SegmentCircle>(Assert.Single(insert.Segments));
            Assert.Equal(0.006, circle.Radius, 9);
            var tp = Assert.Single(insert.TP);
            Assert.Equal(new[] { "0.000,0.000", "-6.000,0.000" }, new[] { Mm(tp.CircleCenter), Mm(tp.Corner) });
        }

        // A 3 wide blade, 20 long, ends in one arc of half its width about (18.5, 0).
        [Fact]
        public void FullRadiusGroovingBladeEndsInOneArc()
        {
            Assert.Equal(new[]
            {
                "line 0.000,-1.500 0.000,1.500",
                "line 0.000,1.500 18.500,1.500",
                "arc 18.500,1.500 18.500,-1.500 c 18.500,0.000",
                "line 18.500,-1.500 0.000,-1.500",
            }, Describe(new Grooving1410N_Vertex(0.02, 0.003, 0.001).SegmentGeometry()));
        }

        // IC 10, teeth of 55 degrees, 1 deep, r 0.1: the main tooth's point T lies 10 from the
        // centre at 207.5 degrees; its flank along +X starts 1 / cos 27.5 = 1.127 from T, its arc
        // touches the flanks r / tan 27.5 = 0.192 from T.
        [Fact]
        public void ThreadingInsertPutsTheMainToothFlankAlongX()
        {
            var segments = Describe(new Threading1408(0.005, 0, 0.001, 0.0001, 55).SegmentGeometry());

            var arcs = segments.Where(s => s.StartsWith("arc")).ToList();
            Assert.Equal(3, arcs.Count);
            Assert.Equal("arc -8.678,-4.617 -8.760,-4.460 c -8.678,-4.517", arcs[2]);
            Assert.Contains("line -7.743,-4.617 -8.678,-4.617", segments);
        }

        // The calculator that GetInsert builds the outline with: for mask 13 by the rounded nose
        // angle (CArc), a tangential angle (CWidth) picking the rhomboid and SubMasks 111 to 113 the
        // trigon at 80 degrees; for mask 14 by SubMask, none for an unknown one.
        [Theory]
        [InlineData(13, 0, 0, 0, "RoundInsertCalculator")]
        [InlineData(13, 54.6, 0, 0, "RhombusVertexCalculator")]
        [InlineData(13, 55, 7, 0, "RhomboidVertexCalculator")]
        [InlineData(13, 80, 0, 111, "TrigonVertexCalculator")]
        [InlineData(13, 90, 0, 0, "SquareVertexCalculator")]
        [InlineData(14, 0, 0, 125, "Grooving1410N_Vertex")]
        [InlineData(14, 55, 0, 126, "Threading1408")]
        [InlineData(14, 0, 0, 999, null)]
        public void InsertCalculatorIsChosenByMaskAndNoseAngle(short mask, double noseAngle, double tangentialAngle, int subMask, string calculator)
        {
            var cut = new GalviDex.WTCAMInterface.Part { MaskNr = mask, CArc = noseAngle, CWidth = tangentialAngle, MasksSubNr = subMask, ZNose = 12.7, CRadius = 0.8 };

            var chosen = mask == 13 ? TopSolidTurning.SPJVertexByNoseAngle(cut) : TopSolidTurning.SKJVertexBySubMask(cut, null);

            Assert.Equal(calculator, chosen?.GetType().Name);
        }
    }
}
