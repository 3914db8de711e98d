/*
 * Turns a circle segment into a full TopSolid sketch circle of the stored radius, always centred
 * at the sketch origin (0,0); the neighbour-vertex overload ignores its arguments.
 */
using TopSolid.Kernel.Automating;
using GalviDex.ShapeLibrary.Library.Vertexes;
using Point2D = TopSolid.Kernel.Automating.Point2D;
namespace GalviDex.WTTopSolidCAMInterface
{
  /// <summary> Implements class of <see cref="TopSolidSegmentGeometry"/>. </summary>
  public class TopSolidSegmentCircle : TopSolidSegmentGeometry
  {
    public double Radius;
    public override ElementItemId ToSegment()
    {
      var centerPoint = TopSolidHost.Sketches2D.CreateVertex(new Point2D(0, 0));
      return TopSolidHost.Sketches2D.CreateCircleSegment(centerPoint, Radius);
    }
    public override ElementItemId ToSegment(ElementItemId start, ElementItemId end)
    {
      return ToSegment();
    }
    public static TopSolidSegmentCircle Convert(SegmentCircle segment)
    {
      // Only the radius is copied, so Start and End keep their default values.
      var circ = new TopSolidSegmentCircle();
      circ.Radius = segment.Radius;
      return circ;
    }
  }
}
