using System;
using System.Linq;
using GalviDex.ShapeLibrary;

namespace GalviDex.WTDXF2GEO {
    /// <summary>
    /// A drawing entity of a profile, with its layer and its direction along the profile. Two
    /// entities are equal when kind, layer name and every value are exactly the same.
    /// </summary>
    abstract class DXFGeomertyEntitiy {
        public DXFLayer layer;

        public abstract Point StartPoint { get; }
        public abstract Point EndPoint { get; }

        /// <summary>
        /// Turns the direction in which the profile runs through the entity.
        /// </summary>
        public abstract void Reverse();

        /// <summary>
        /// Brings the entity from its object coordinate system into world coordinates.
        /// </summary>
        public virtual void Transform() { }

        public abstract GEOEntity ToGEOEntity(GEOIsCut iscut);

        protected abstract double[] Values { get; }

        public override bool Equals(object obj) {
            DXFGeomertyEntitiy other = obj as DXFGeomertyEntitiy;
            return other != null && other.GetType() == GetType() && Equals(other.layer?.Name, layer?.Name) && other.Values.SequenceEqual(Values);
        }

        public override int GetHashCode() {
            return Values.Aggregate(layer?.Name?.GetHashCode() ?? 0, (h, v) => h * 31 + v.GetHashCode());
        }
    }

    class DXFLine : DXFGeomertyEntitiy {
        public Point Start, End;

        public override Point StartPoint { get { return Start; } }
        public override Point EndPoint { get { return End; } }

        public override void Reverse() {
            Point p = Start;
            Start = End;
            End = p;
        }

        public override GEOEntity ToGEOEntity(GEOIsCut iscut) {
            return new GEOEntity(GEOType.line, iscut) { startPoint = Start, endPoint = End };
        }

        protected override double[] Values { get { return new[] { Start.x, Start.y, End.x, End.y }; } }
    }

    /// <summary>
    /// As in the DXF file: counter-clockwise from StartAngle to EndAngle (degrees) about Center,
    /// in the plane whose normal has the z component ExtrusionZ.
    /// </summary>
    class DXFArc : DXFGeomertyEntitiy {
        public Point Center;
        public double Radius, StartAngle, EndAngle;
        public double ExtrusionZ = 1;
        public bool Reversed;

        public override Point StartPoint { get { return Center.PolarToPoint(Radius, Reversed ? EndAngle : StartAngle); } }
        public override Point EndPoint { get { return Center.PolarToPoint(Radius, Reversed ? StartAngle : EndAngle); } }

        public override void Reverse() {
            Reversed = !Reversed;
        }

        /// <summary>
        /// A drawing plane seen from below (normal 0,0,-1) mirrors x: the arc about (-x, y) runs
        /// counter-clockwise from 180 - EndAngle to 180 - StartAngle.
        /// </summary>
        public override void Transform() {
            if (ExtrusionZ >= 0)
                return;
            Center = new Point(-Center.x, Center.y);
            double start = StartAngle;
            StartAngle = 180 - EndAngle;
            EndAngle = 180 - start;
            ExtrusionZ = -ExtrusionZ;
        }

        public override GEOEntity ToGEOEntity(GEOIsCut iscut) {
            return new GEOEntity(GEOType.circle, iscut) { startPoint = StartPoint, endPoint = EndPoint, midPoint = Center, rad = Radius, sa = StartAngle, ea = EndAngle };
        }

        protected override double[] Values { get { return new[] { Center.x, Center.y, Radius, StartAngle, EndAngle, ExtrusionZ, Reversed ? 1 : 0 }; } }
    }
}
