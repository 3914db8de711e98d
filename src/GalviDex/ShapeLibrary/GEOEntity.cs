namespace GalviDex.ShapeLibrary
{
    /// <summary>
    /// Kinds of GEO entities. A circle is a circular arc from startPoint to endPoint about
    /// midPoint (the CAM interface draws it as an arc segment); a point marks a position. The
    /// DXF conversion makes no arc; the CAM interface's parser leaves arcs out of a cutter.
    /// </summary>
    public enum GEOType
    {
        point,
        line,
        arc,
        circle
    }

    /// <summary>
    /// The part of the tool an entity outlines: the DXF layers CUT, SHANK and NOCUT give
    /// cutter, shank and adapter (the holder).
    /// </summary>
    public enum GEOIsCut
    {
        cutter,
        shank,
        adapter
    }

    /// <summary>
    /// One entity of a tool outline. For a circle, rad, sa and ea give the arc counter-clockwise
    /// from sa to ea (degrees); it runs from sa to ea when startPoint lies at sa, else backwards.
    /// </summary>
    public class GEOEntity
    {
        public GEOType type;
        public GEOIsCut iscut;
        public Point startPoint;
        public Point endPoint;
        public Point midPoint;
        public double rad;
        public double sa;
        public double ea;

        public GEOEntity()
        {
        }

        public GEOEntity(GEOType type, GEOIsCut iscut)
        {
            this.type = type;
            this.iscut = iscut;
        }

        public double p1x { get { return startPoint.x; } set { startPoint = new Point(value, startPoint.y); } }
        public double p1y { get { return startPoint.y; } set { startPoint = new Point(startPoint.x, value); } }
        public double p2x { get { return endPoint.x; } set { endPoint = new Point(value, endPoint.y); } }
        public double p2y { get { return endPoint.y; } set { endPoint = new Point(endPoint.x, value); } }
        public double midx { get { return midPoint.x; } }
        public double midy { get { return midPoint.y; } }

        /// <summary>
        /// Arc length for a circle, else the distance from start to end point.
        /// </summary>
        public double Length
        {
            get
            {
                if (type != GEOType.circle)
                    return startPoint.DistanceTo(endPoint);
                double sweep = ea - sa;
                while (sweep <= 0)
                    sweep += 360;
                return rad * sweep * System.Math.PI / 180.0;
            }
        }

        public bool IsVerticalLine
        {
            get { return type == GEOType.line && Calculations.TolerantEquals(p1x, p2x); }
        }

        public GEOEntity Copy()
        {
            return (GEOEntity)MemberwiseClone();
        }
    }
}
