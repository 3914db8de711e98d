using TopSolid.Kernel.Automating;
using GalviDex.ShapeLibrary.Library.Vertexes;
using Point2D = TopSolid.Kernel.Automating.Point2D;
namespace GalviDex.WTTopSolidCAMInterface
{
  /// <summary> Implements class of <see cref="TopSolidSegmentGeometry"/>.
  ///  Used to create a cornerRadius: to make a torus-looking line. </summary>
  public class TopSolidSegmentCornerRadius : TopSolidSegmentGeometry
  {
    public Point2D CircleCenter;
    public Point2D Corner;
    public double Radius;
    public Point2D AdjacentBefore;
    public Point2D AdjacentAfter;
    /// <summary> Converts the segment to a arc segment. <para><see cref="ElementItemId.Empty"/> is the default value of start and end parameter.</para></summary>
    /// <returns>Basic form of segment <see cref="ElementItemId"/></returns>
    public override ElementItemId ToSegment()
    {
      StartVertex = TopSolidHost.Sketches2D.CreateVertex(Start);
      EndVertex = TopSolidHost.Sketches2D.CreateVertex(End);
      // The arc runs from the start to the end vertex around CircleCenter; the final flag is
      // passed as true in both overloads.
      return TopSolidHost.Sketches2D.CreateArcSegment(StartVertex, EndVertex, CircleCenter, true);
    }
    /// <summary> Converts the segment to a arc segment with given reference to start and end vertex.</summary>
    /// <param name="start">Neighbored <paramref name="end"/> vertex.</param>
    /// <param name="end">Neighbored <paramref name="start"/> vertex.</param>
    /// <returns>Basic form of segment <see cref="ElementItemId"/></returns>
    public override ElementItemId ToSegment(ElementItemId start, ElementItemId end)
    {
      // Reuses given vertices as in the line segment, so arcs connect to their neighbours.
      StartVertex = start == ElementItemId.Empty ? TopSolidHost.Sketches2D.CreateVertex(Start) : start;
      EndVertex = end == ElementItemId.Empty ? TopSolidHost.Sketches2D.CreateVertex(End) : end;
      return TopSolidHost.Sketches2D.CreateArcSegment(StartVertex, EndVertex, CircleCenter, true);
    }
    /// <summary> Debug overwrite.</summary>
    public override string ToString()
    {
      return "s: " + Helper.ToStr(Start) + " e: " + Helper.ToStr(End) + " cc: " + Helper.ToStr(CircleCenter);
    }

    /// <summary> Converts <see cref="SegmentCornerRadius"/> specific <paramref name="segment"/> instance into a <see cref="TopSolidSegmentGeometry"/> instance.</summary>
    /// <param name="segment">Particular <see cref="SegmentCornerRadius"/> type.</param>
    /// <returns>Specific <see cref="TopSolidSegmentGeometry"/> instance.</returns>
    public static TopSolidSegmentCornerRadius Convert(SegmentCornerRadius segment)
    {
      var scr = new TopSolidSegmentCornerRadius();
      scr.CircleCenter = Helper.ToTopSolid(segment.CircleCenter);
      scr.Radius = segment.Radius;
      scr.Corner = Helper.ToTopSolid(segment.Corner);
      scr.Start = Helper.ToTopSolid(segment.Start);
      scr.End = Helper.ToTopSolid(segment.End);
      scr.AdjacentBefore = Helper.ToTopSolid(segment.AdjacentBefore);
      scr.AdjacentAfter = Helper.ToTopSolid(segment.AdjacentAfter);
      return scr;
    }
  }
}
