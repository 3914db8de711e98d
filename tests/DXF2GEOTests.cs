using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalviDex.ShapeLibrary;
using GalviDex.WTDXF2GEO;
using GalviDex.WTTopSolidCAMInterface;
using Xunit;

namespace GalviDex.Tests
{
    public class DXF2GEOTests
    {
        // DXF/tool.dxf: an end mill drawn along -x from its tip at the origin, with a centre line on
        // layer 0, a doubled line, lines drawn either way and a corner arc in a plane seen from below.
        static readonly string Tool = Path.Combine(Path.GetDirectoryName(typeof(DXF2GEOTests).Assembly.Location), "DXF", "tool.dxf");

        static readonly string[] Contour =
        {
            "line cutter 0,0 0,4",
            "circle cutter 0,4 -1,5",
            "line cutter -1,5 -20,5",
            "line shank -20,5 -20,4",
            "line shank -20,4 -50,4",
            "line adapter -50,4 -50,10",
            "line adapter -50,10 -80,10",
            "line adapter -80,10 -80,0",
        };

        internal static IEnumerable<string> Describe(IEnumerable<GEOEntity> geos)
        {
            return geos.Select(g => FormattableString.Invariant($"{g.type} {g.iscut} {g.p1x:0.###},{g.p1y:0.###} {g.p2x:0.###},{g.p2y:0.###}"));
        }

        // Cut, shank and no-cut layers become one outline from the tip back, closed down to the axis
        // at both ends.
        [Fact]
        public void ConvertToGEOEntitiesClosesTheToolOutline()
        {
            Assert.Equal(Contour, Describe(DXF2GEO.ConvertToGEOEntities(Tool, 1e-3)));
        }

        // The GEO file starts with a point at the origin, and the parser reads the outline back.
        [Fact]
        public void ConvertWritesAGEOFileThatReadsBack()
        {
            var geo = Path.Combine(Path.GetTempPath(), "tool.geo");
            DXF2GEO.Convert(Tool, geo, 1e-3);
            var lines = File.ReadAllLines(geo);

            Assert.Equal("point cutter 0 0 0 0", lines[0]);
            Assert.Equal("circle cutter 0 4 -1 5 -1 4 1 0 90", lines[2]);
            Assert.Equal(Contour, Describe(new TopSolidToolShapeParser(geo).Tool.Skip(1)));
        }

        // The raw list holds the CUT and NOCUT entities as drawn: no shank, no closing lines.
        [Fact]
        public void ConvertToListLeavesOutShankAndClosing()
        {
            Assert.Equal(new[] { Contour[1], Contour[2], Contour[5], Contour[6] }, Describe(DXF2GEO.ConvertToList(Tool, 1e-3)));
        }

        [Fact]
        public void MissingFileAndEmptyLayersThrow()
        {
            Assert.Throws<DXFNotFoundException>(() => DXF2GEO.ConvertToGEOEntities(Tool + ".missing", 1e-3));
            Assert.Throws<GEOConversionException>(() => DXF2GEO.ConvertToGEOEntities(Path.Combine(Path.GetDirectoryName(Tool), "nolayers.dxf"), 1e-3));
        }

        // The CAM interface's parser splits the outline into cutter, shaft and holder.
        [Fact]
        public void TopSolidParserSplitsCutterShaftAndHolder()
        {
            var shape = new TopSolidToolShapeParser(DXF2GEO.ConvertToGEOEntities(Tool, 1e-3));

            Assert.False(shape.IsNonCutting);
            Assert.Equal(Contour.Take(3), Describe(shape.Cutter));
            Assert.Equal(Contour.Skip(3).Take(2), Describe(shape.Shaft));
            Assert.Equal(Contour.Skip(5), Describe(shape.Holder));
        }
    }
}
