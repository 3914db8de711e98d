using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.ShapeLibrary;

namespace GalviDex.WTDXF2GEO {
    /// <summary>
    /// Steps of the conversion. The drawing shows the upper half of the tool outline with the
    /// tool axis on the X axis and the tip at the origin; profiles run away from the tip.
    /// </summary>
    static class DXFUtilities {
        public static void TransformAllEntities(List<DXFGeomertyEntitiy> entities) {
            entities.ForEach(e => e.Transform());
        }

        /// <summary>
        /// Joins the entities into chains: an entity with an end point within tolerance of either
        /// end of a chain is added there, turned round where needed.
        /// </summary>
        public static List<DXFProfile> SearchForProfiles(DXFEntities entities, double tolerance) {
            var left = new List<DXFGeomertyEntitiy>(entities.Entities);
            var profiles = new List<DXFProfile>();
            Func<Point, Point, bool> near = (a, b) => a.DistanceTo(b) <= tolerance;
            while (left.Count > 0) {
                var chain = new List<DXFGeomertyEntitiy> { left[0] };
                left.RemoveAt(0);
                while (true) {
                    Point first = chain[0].StartPoint, last = chain[chain.Count - 1].EndPoint;
                    int index = left.FindIndex(e => near(e.StartPoint, last) || near(e.EndPoint, last) || near(e.StartPoint, first) || near(e.EndPoint, first));
                    if (index < 0)
                        break;
                    DXFGeomertyEntitiy next = left[index];
                    left.RemoveAt(index);
                    // Behind the chain an entity must start at its last point, in front end at its first.
                    bool atEnd = near(next.StartPoint, last) || near(next.EndPoint, last);
                    if (atEnd ? !near(next.StartPoint, last) : !near(next.EndPoint, first))
                        next.Reverse();
                    chain.Insert(atEnd ? chain.Count : 0, next);
                }
                profiles.Add(new DXFProfile { Entities = chain });
            }
            return profiles;
        }

        /// <summary>
        /// Turns each profile to start at its end nearer the tip; MergeProfiles puts them in order.
        /// </summary>
        public static void CheckProfiles(List<DXFProfile> profiles) {
            foreach (DXFProfile profile in profiles) {
                if (FromTip(profile.Entities[profile.Entities.Count - 1].EndPoint).CompareTo(FromTip(profile.Entities[0].StartPoint)) < 0) {
                    profile.Entities.Reverse();
                    profile.Entities.ForEach(e => e.Reverse());
                }
            }
        }

        /// <summary>
        /// The entities of all profiles in one list, profile after profile from the tip on (the
        /// profiles of several layers together, so the order is made here).
        /// </summary>
        public static List<DXFGeomertyEntitiy> MergeProfiles(List<DXFProfile> profiles) {
            return profiles.OrderBy(p => FromTip(p.Entities[0].StartPoint)).SelectMany(p => p.Entities).ToList();
        }

        public static DXFProfile CloseCompleteProfile(List<DXFGeomertyEntitiy> entities, double tolerance) {
            return CloseCompleteProfile(new DXFProfile { Entities = entities }, tolerance);
        }

        /// <summary>
        /// Closes the profile with the X axis: where it starts or ends off the axis, a line
        /// square to the axis (on the layer of the entity it meets) joins that end to the axis.
        /// </summary>
        public static DXFProfile CloseCompleteProfile(DXFProfile profile, double tolerance) {
            var entities = new List<DXFGeomertyEntitiy>(profile.Entities);
            DXFGeomertyEntitiy first = entities[0], last = entities[entities.Count - 1];
            if (Math.Abs(first.StartPoint.y) > tolerance)
                entities.Insert(0, new DXFLine { layer = first.layer, Start = new Point(first.StartPoint.x, 0), End = first.StartPoint });
            if (Math.Abs(last.EndPoint.y) > tolerance)
                entities.Add(new DXFLine { layer = last.layer, Start = last.EndPoint, End = new Point(last.EndPoint.x, 0) });
            return new DXFProfile { Entities = entities };
        }

        public static List<GEOEntity> GenerateGEOEntities(DXFProfile profile) {
            return GenerateRawGEOEntities(profile.Entities);
        }

        /// <summary>
        /// One GEO entity per drawing entity: CUT gives cutter, SHANK shank and NOCUT adapter.
        /// </summary>
        public static List<GEOEntity> GenerateRawGEOEntities(List<DXFGeomertyEntitiy> entities) {
            return entities.Select(e => e.ToGEOEntity(e.layer.Name == "CUT" ? GEOIsCut.cutter : e.layer.Name == "SHANK" ? GEOIsCut.shank : GEOIsCut.adapter)).ToList();
        }

        /// <summary>
        /// Distance along the axis from the tip first, then from the axis.
        /// </summary>
        private static (double, double) FromTip(Point p) {
            return (Math.Abs(p.x), Math.Abs(p.y));
        }
    }
}
