/*
 * Cleans up a 2D tool contour that the base ToolShapeParser reads from a file or an entity list.
 * Both constructors drop geos that are nearly zero in length and remove overlays in the cutter and
 * shaft/holder groups. For a non-cutting tool, the front part is relabelled as cutter.
 * GenerateCompatibleToolShape links cutter and shaft geos end-to-start into one chain, rebuilds
 * Tool from it plus Holder, and regroups Cutter, Shaft and Holder by iscut. ConvertProbeShape
 * splits the non-cutter geos at an X position into a left holder and a right cutter, each closed
 * by a line down to y = 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.ShapeLibrary;

namespace GalviDex.WTTopSolidCAMInterface
{
    public class TopSolidToolShapeParser : ToolShapeParser
    {
        /// <summary>
        /// Geos shorter than this length are dropped by RemoveSmallGeos.
        /// </summary>
        public const double TopSolidLengthThreshold = 1e-5;

        public TopSolidToolShapeParser(string filePath) : base(filePath)
        {
            Initialize();
        }

        public TopSolidToolShapeParser(List<GEOEntity> GeoEntities) : base(GeoEntities)
        {
            Initialize();
        }

        /// <summary>
        /// Small geos go first, so neither the overlay removal nor the non-cutting conversion sees
        /// them.
        /// </summary>
        private void Initialize()
        {
            RemoveSmallGeos();
            RemoveOverlayingGeos(Cutter);
            RemoveOverlayingGeos(ShaftHolder);

            if (IsNonCutting)
            {
                ConvertNonCuttingToCutter();
            }
        }

        private void ConvertNonCuttingToCutter()
        {
            GenerateCompatibleToolShape();

            // Takes every non-arc geo in Tool up to and including the cutter's end geo. Arcs in
            // that range do not end up in Cutter. If EndGeo is not in Tool, IndexOf gives -1 and
            // the range is empty.
            var shankGeos = Tool.GetRange(0, Tool.IndexOf(Cutter.EndGeo) + 1).Where(g => g.type != GEOType.arc).ToList();
            // The shank geos in that range leave Shaft, and all geos in the range then form the
            // whole Cutter list.
            var geosToConvert = shankGeos.Where(g => g.iscut == GEOIsCut.shank).ToList();
            geosToConvert.ForEach(g =>
            {
                Shaft.Remove(g);
            });
            shankGeos.ForEach(g => g.iscut = GEOIsCut.cutter);
            Cutter.Clear();
            Cutter.AddRange(shankGeos);
        }

        /// <summary>
        /// Entfernt Geos mit einer Kantenlänge kleiner 1e-5.
        /// </summary>
        public void RemoveSmallGeos()
        {
            // Only the three group lists are filtered; Tool keeps its geos.
            Cutter.RemoveAll(g => g.Length < TopSolidLengthThreshold);
            Shaft.RemoveAll(g => g.Length < TopSolidLengthThreshold);
            Holder.RemoveAll(g => g.Length < TopSolidLengthThreshold);
        }

        /// <summary>
        /// Find the cutter geos from the start point and the shank geos from the endpoint
        /// </summary>
        private void GenerateCompatibleToolShape()
        {
            List<GEOEntity> newToolShape = new List<GEOEntity>();
            // If one group is empty, the other is taken in its current order without chaining.
            if (Shaft.Count == 0)
            {
                Cutter.ForEach(geo =>
                {
                    newToolShape.Add(geo);
                });
            }
            else if (Cutter.Count == 0)
            {
                Shaft.ForEach(geo =>
                {
                    newToolShape.Add(geo);
                });
            }
            else {
                var tmpShaft = Shaft[0];
                var tmpCutter = Cutter[0];
                // The chain starts with the first geo of whichever group starts at the larger X;
                // on a tie the cutter geo is taken.
                var firstGeom = tmpShaft.startPoint.x > tmpCutter.startPoint.x ? tmpShaft : tmpCutter;

                // Working copies, so matched geos can be removed as they are used while Shaft and
                // Cutter stay intact.
                var shafGeoCheckList = new List<GEOEntity>(Shaft);
                var cutGeoCheckList = new List<GEOEntity>(Cutter);
                var CutterShape = new List<GEOEntity>();

                shafGeoCheckList.Remove(firstGeom);
                cutGeoCheckList.Remove(firstGeom);
                CutterShape.Add(firstGeom);

                // The walk takes at most one step for each pass over this combined list, which
                // bounds it by the number of geos.
                var allGeos = new List<GEOEntity>(Shaft).AddList(Cutter);

                foreach (var item in allGeos)
                {
                    // Counts the remaining geos in each group whose start meets the current end
                    // within tolerance.
                    int shaftEndMatch = shafGeoCheckList.FindAll(g => g.startPoint.TolerantEquals(firstGeom.endPoint)).Count;
                    int cutEndMatch = cutGeoCheckList.FindAll(g => g.startPoint.TolerantEquals(firstGeom.endPoint)).Count;

                    if (firstGeom.iscut == GEOIsCut.shank)
                    {
                        // When both groups match, a shank geo continues into the cutter and a
                        // cutter geo into the shaft. Otherwise the one matching group is used, and
                        // no match ends the chain. Example: a shank geo whose end meets both a
                        // shaft start and a cutter start continues with the cutter geo.
                        if (shaftEndMatch > 0 && cutEndMatch > 0)
                        {
                            //nimm die Geo die nicht im Endpunkt liegt.
                            firstGeom = GetNextGEO(firstGeom, cutGeoCheckList, CutterShape);
                        }
                        else if (shaftEndMatch == 0 && cutEndMatch > 0)
                        {
                            //schaue nach Geos von Cut.
                            firstGeom = GetNextGEO(firstGeom, cutGeoCheckList, CutterShape);
                        }
                        else if (cutEndMatch == 0 && shaftEndMatch > 0)
                        {
                            //schaue nach Geos von Shaft.
                            firstGeom = GetNextGEO(firstGeom, shafGeoCheckList, CutterShape);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (firstGeom.iscut == GEOIsCut.cutter)
                    {
                        if (shaftEndMatch > 0 && cutEndMatch > 0)
                        {
                            //nimm die Geo die nicht im Endpunkt liegt.
                            firstGeom = GetNextGEO(firstGeom, shafGeoCheckList, CutterShape);
                        }
                        else if (shaftEndMatch == 0 && cutEndMatch > 0)
                        {
                            //schaue nach Geos von Cut.
                            firstGeom = GetNextGEO(firstGeom, cutGeoCheckList, CutterShape);
                        }
                        else if (cutEndMatch == 0 && shaftEndMatch > 0)
                        {
                            //schaue nach Geos von Shaft.
                            firstGeom = GetNextGEO(firstGeom, shafGeoCheckList, CutterShape);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Only geos reached by the chain make it into the new shape.
                CutterShape.ForEach(geo =>
                {
                    newToolShape.Add(geo);
                });
            }            
            var tmpTool = new List<GEOEntity>(newToolShape);
            // Holder geos follow the chained geos and take no part in the chaining.
            tmpTool.AddRange(Holder);

            this.Tool = tmpTool;
            Cutter = new CutGeoList();
            Holder = new List<GEOEntity>();
            Shaft = new ShankGeoList();
            // Regroups by iscut; geos with any other iscut value stay only in Tool.
            foreach (var geo in tmpTool)
            {
                switch (geo.iscut)
                {
                    case GEOIsCut.cutter:
                        Cutter.Add(geo);
                        break;
                    case GEOIsCut.shank:
                        Shaft.Add(geo);
                        break;
                    case GEOIsCut.adapter:
                        Holder.Add(geo);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Appends the first candidate whose start meets the current end and removes it so it can't
        /// be taken again. First throws if none matches, and the callers call it only after
        /// counting at least one match.
        /// </summary>
        private GEOEntity GetNextGEO(GEOEntity CurrentGeo, List<GEOEntity> GeoCheckList, List<GEOEntity> CutterShape)
        {
            var match = GeoCheckList.First(g => g.startPoint.TolerantEquals(CurrentGeo.endPoint));
            CutterShape.Add(match);
            CurrentGeo = match;
            GeoCheckList.Remove(match);
            return CurrentGeo;
        }

        /// <summary>
        /// Splits at holderStartX: the left part becomes Holder, and the right part becomes Cutter
        /// without geos that lie on y = 0 at both ends. When no geo lies left of the split, Holder
        /// becomes null.
        /// </summary>
        public void ConvertProbeShape(double holderStartX)
        {
            Holder = GetLeftSegment(holderStartX);
            Cutter = new CutGeoList();
            Cutter.AddRange(GetRightSegment(holderStartX));
            Cutter.RemoveAll(g => g.p1y == 0 && g.p2y == 0);
        }

        /// <summary>
        /// Adds geo.Copy() for each non-cutter geo that starts exactly at splitX (unless it is
        /// vertical), crosses it from p1x above to p2x below, or lies fully left of it.
        /// </summary>
        private List<GEOEntity> GetLeftSegment(double splitX)
        {
            // Rounded to 8 decimals before the exact equality test against p1x.
            splitX = Math.Round(splitX, 8);
            var leftSegment = new LinkedList<GEOEntity>();
            foreach (var geo in Tool.Where(g => g.iscut != GEOIsCut.cutter))
            {
                if (geo.p1x == splitX)
                {
                    if (!geo.IsVerticalLine)
                    {
                        leftSegment.AddLast(geo.Copy());
                    }
                }
                else if (geo.p2x < splitX && geo.p1x > splitX)
                {
                    leftSegment.AddLast(geo.Copy());
                }
                else if (geo.p1x < splitX && geo.p2x < splitX)
                {
                    leftSegment.AddLast(geo.Copy());
                }
            }
            if (leftSegment.Count > 0)
            {
                var firstGEO = leftSegment.First.Value;

                // A first geo that crosses the split is cut back to start at splitX.
                if (firstGEO.p2x < splitX && firstGEO.p1x > splitX)
                {
                    firstGEO.p1x = splitX;
                }
                // A first geo that does not start on the axis gets a line from (splitX, 0) to its
                // start put in front. Example: a start at (splitX, 12) adds the line (splitX, 0)
                // to (splitX, 12).
                if (firstGEO.p1y != 0)
                {
                    GEOEntity newGEOHorzLine = new GEOEntity(GEOType.line, firstGEO.iscut);
                    newGEOHorzLine.endPoint = firstGEO.startPoint;
                    newGEOHorzLine.p1x = splitX;
                    newGEOHorzLine.p1y = 0.0;
                    leftSegment.AddFirst(newGEOHorzLine);
                }
                return leftSegment.ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Mirror of GetLeftSegment: geos ending at splitX, crossing it, or lying fully right of
        /// it.
        /// </summary>
        private List<GEOEntity> GetRightSegment(double splitX)
        {
            splitX = Math.Round(splitX, 8);
            var rightSegment = new LinkedList<GEOEntity>();
            foreach (var geo in Tool.Where(g => g.iscut != GEOIsCut.cutter))
            {
                if (geo.p2x == splitX)
                {
                    if (!geo.IsVerticalLine)
                    {
                        rightSegment.AddLast(geo.Copy());
                    }
                }
                else if (geo.p2x < splitX && geo.p1x > splitX)
                {
                    rightSegment.AddLast(geo.Copy());
                }
                else if (geo.p1x > splitX && geo.p2x > splitX)
                {
                    rightSegment.AddLast(geo.Copy());
                }
            }
            if (rightSegment.Count > 0)
            {
                var lastGEO = rightSegment.Last.Value;

                // A last geo that crosses the split is cut to end at splitX, and one that does not
                // end on the axis gets a closing line from its end down to (splitX, 0).
                if (lastGEO.p2x < splitX && lastGEO.p1x > splitX)
                {
                    lastGEO.p2x = splitX;
                }
                if (lastGEO.p2y != 0)
                {
                    GEOEntity newGEOHorzLine = new GEOEntity(GEOType.line, lastGEO.iscut);
                    newGEOHorzLine.startPoint = lastGEO.endPoint;
                    newGEOHorzLine.p2x = splitX;
                    newGEOHorzLine.p2y = 0.0;
                    rightSegment.AddLast(newGEOHorzLine);
                }
                return rightSegment.ToList();
            }
            else
            {
                return null;
            }
        }

    }
}
