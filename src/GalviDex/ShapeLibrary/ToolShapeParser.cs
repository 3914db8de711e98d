using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GalviDex.ShapeLibrary
{
    /// <summary>
    /// The cutter geos of a tool outline, in outline order.
    /// </summary>
    public class CutGeoList : List<GEOEntity>
    {
        /// <summary>
        /// The last cutter geo, where the cutter ends; null when there is none.
        /// </summary>
        public GEOEntity EndGeo
        {
            get { return Count > 0 ? this[Count - 1] : null; }
        }
    }

    public class ShankGeoList : List<GEOEntity>
    {
    }

    /// <summary>
    /// Splits a tool outline (as DXF2GEO.ConvertToGEOEntities gives it, or a GEO file) into its
    /// cutter, shaft and holder geos by their iscut; Tool keeps the whole outline in order.
    /// </summary>
    public class ToolShapeParser
    {
        public List<GEOEntity> Tool { get; set; }
        public CutGeoList Cutter { get; set; }
        public ShankGeoList Shaft { get; set; }
        public List<GEOEntity> Holder { get; set; }

        public ToolShapeParser(string filePath) : this(ReadGEOFile(filePath))
        {
        }

        public ToolShapeParser(List<GEOEntity> GeoEntities)
        {
            Tool = new List<GEOEntity>(GeoEntities);
            Cutter = new CutGeoList();
            Cutter.AddRange(Tool.Where(g => g.iscut == GEOIsCut.cutter));
            Shaft = new ShankGeoList();
            Shaft.AddRange(Tool.Where(g => g.iscut == GEOIsCut.shank));
            Holder = Tool.Where(g => g.iscut == GEOIsCut.adapter).ToList();
        }

        /// <summary>
        /// A new list of the shaft geos followed by the holder geos.
        /// </summary>
        public List<GEOEntity> ShaftHolder
        {
            get { return new List<GEOEntity>(Shaft).AddList(Holder); }
        }

        /// <summary>
        /// Like the non-cutting drawings of DXF2GEO: the cutter runs from the axis back to the
        /// axis, and the shaft or the holder starts on the axis.
        /// </summary>
        public bool IsNonCutting
        {
            get
            {
                return Cutter.Count > 0 && OnAxis(Cutter[0].startPoint) && OnAxis(Cutter.EndGeo.endPoint)
                    && ((Shaft.Count > 0 && OnAxis(Shaft[0].startPoint)) || (Holder.Count > 0 && OnAxis(Holder[0].startPoint)));
            }
        }

        /// <summary>
        /// A geo that lies on an earlier geo of the list (same kind and the same end points, in
        /// either direction) is removed from Tool, Cutter, Shaft and Holder.
        /// </summary>
        public void RemoveOverlayingGeos(List<GEOEntity> geos)
        {
            var overlaying = geos.Where((g, i) => geos.Take(i).Any(e => Overlays(e, g))).ToList();
            foreach (var g in overlaying)
            {
                Tool.Remove(g);
                Cutter.Remove(g);
                Shaft.Remove(g);
                Holder.Remove(g);
            }
        }

        private static bool Overlays(GEOEntity a, GEOEntity b)
        {
            bool sameEnds = (a.startPoint.TolerantEquals(b.startPoint) && a.endPoint.TolerantEquals(b.endPoint))
                || (a.startPoint.TolerantEquals(b.endPoint) && a.endPoint.TolerantEquals(b.startPoint));
            return a.type == b.type && sameEnds && (a.type != GEOType.circle || a.midPoint.TolerantEquals(b.midPoint));
        }

        private static bool OnAxis(Point p)
        {
            return Calculations.TolerantEquals(p.y, 0);
        }

        /// <summary>
        /// Reads the format that GEOWriter writes.
        /// </summary>
        private static List<GEOEntity> ReadGEOFile(string filePath)
        {
            var geos = new List<GEOEntity>();
            foreach (var line in File.ReadAllLines(filePath).Where(l => l.Trim().Length > 0))
            {
                var f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var n = f.Skip(2).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                var g = new GEOEntity((GEOType)Enum.Parse(typeof(GEOType), f[0]), (GEOIsCut)Enum.Parse(typeof(GEOIsCut), f[1]));
                g.startPoint = new Point(n[0], n[1]);
                g.endPoint = new Point(n[2], n[3]);
                if (g.type == GEOType.circle)
                {
                    g.midPoint = new Point(n[4], n[5]);
                    g.rad = n[6];
                    g.sa = n[7];
                    g.ea = n[8];
                }
                geos.Add(g);
            }
            return geos;
        }
    }
}
