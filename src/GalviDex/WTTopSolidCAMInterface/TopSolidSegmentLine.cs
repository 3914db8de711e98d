using TopSolid.Kernel.Automating;
using GalviDex.ShapeLibrary.Library.Vertexes;

namespace GalviDex.WTTopSolidCAMInterface
{
  /// <summary> Implements class of <see cref="TopSolidSegmentGeometry"/>.</summary>
  public class TopSolidSegmentLine : TopSolidSegmentGeometry
  {
    /// <summary> Converts the segment to a line segment. <para><see cref="ElementItemId.Empty"/> is the default value of start and end parameter.</para></summary>
    /// <returns>Basic form of segment <see cref="ElementItemId"/></returns>
    public override ElementItemId ToSegment()
    {
      // Both vertices are created new and stored, so a following segment can reuse EndVertex.
      StartVertex = TopSolidHost.Sketches2D.CreateVertex(Start);
      EndVertex = TopSolidHost.Sketches2D.CreateVertex(End);
      return TopSolidHost.Sketches2D.CreateLineSegment(StartVertex, EndVertex);
    }
    /// <summary> Converts the segment to line segment with given reference to start and end vertex.</summary>
    /// <param name="start">Neighbored <paramref name="end"/> vertex.</param>
    /// <param name="end">Neighbored <paramref name="start"/> vertex.</param>
    /// <returns>Basic form of segment <see cref="ElementItemId"/></returns>
    public override ElementItemId ToSegment(ElementItemId start, ElementItemId end)
    {
      // A given vertex is reused instead of creating a duplicate at the same point, which keeps
      // the sketch profile connected.
      StartVertex = start == ElementItemId.Empty ? TopSolidHost.Sketches2D.CreateVertex(Start) : start;
      EndVertex = end == ElementItemId.Empty ? TopSolidHost.Sketches2D.CreateVertex(End) : end;
      return TopSolidHost.Sketches2D.CreateLineSegment(StartVertex, EndVertex);
    }
    /// <summary> Debug overwrite</summary>
    public override string ToString()
    {
      return "s: " + Helper.ToStr(Start) + " e: " + Helper.ToStr(End);
    }
    /// <summary> Converts <see cref="Segment"/> specific <paramref name="segmentLine"/> instance into a <see cref="TopSolidSegmentGeometry"/> instance.</summary>
    /// <param name="segmentLine">Particular <see cref="Segment"/> type.</param>
    /// <returns>Specific <see cref="TopSolidSegmentGeometry"/> instance.</returns>
    public static TopSolidSegmentGeometry Convert(Segment segmentLine)
    {
      var convSegment = new TopSolidSegmentLine();
      convSegment.Start = Helper.ToTopSolid(segmentLine.Start);
      convSegment.End = Helper.ToTopSolid(segmentLine.End);
      return convSegment;
    }
  }
}
