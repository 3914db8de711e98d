using System;
using System.Collections.Generic;
using TopSolid.Kernel.Automating;
using GalviDex.ShapeLibrary.Library.Vertexes;
using Point2D = TopSolid.Kernel.Automating.Point2D;
namespace GalviDex.WTTopSolidCAMInterface
{
  public abstract class TopSolidSegmentGeometry : ITopSolidSegment
  {
    public Point2D Start;
    public Point2D End;
    public ElementItemId StartVertex { get; set; }
    public ElementItemId EndVertex { get; set; }

    /// <summary> Converts a <see cref="Segment"/>c <paramref name="segment"/>instance into a <see cref="TopSolidSegmentGeometry"/> instance.</summary>
    /// <param name="segment">Type of segment e.g: <see cref="SegmentLine"/>, <see cref="SegmentCircle"/> and <see cref="SegmentCornerRadius"/>.</param>
    /// <returns>Specific <see cref="TopSolidSegmentGeometry"/> instance.</returns>
    public static TopSolidSegmentGeometry ConvertToTS(Segment segment)
    {
      TopSolidSegmentGeometry convSegment = null;

      // Picks the converter by exact runtime type; a subclass or any other Segment type throws
      // KeyNotFoundException.
      var dict = new Dictionary<Type, Action>{
        { typeof(SegmentLine), () => convSegment = TopSolidSegmentLine.Convert(segment) },
        { typeof(SegmentCircle), () => convSegment = TopSolidSegmentCircle.Convert((segment as SegmentCircle)) },
        { typeof(SegmentCornerRadius), () => convSegment = TopSolidSegmentCornerRadius.Convert(segment as SegmentCornerRadius) } };
      dict[segment.GetType()]();
      return convSegment;
    }
    /// <summary> ITopSolidSegment methodes.</summary>
    public abstract ElementItemId ToSegment();
    /// <summary>
    /// Passing ElementItemId.Empty for start or end makes the segment create its own vertex there.
    /// </summary>
    public abstract ElementItemId ToSegment(ElementItemId start, ElementItemId end);
  }
}
