using System.Collections.Generic;
using TopSolid.Kernel.Automating;
using GalviDex.ShapeLibrary.Library.Vertexes;
using GalviDex.WTCAMInterface;
namespace GalviDex.WTTopSolidCAMInterface
{
  /// <summary>TopSolidInsert is used to generate automatic insert placement and creation into all kind of CAM plugins and use the features of every singel module.
  ///  eg.:  Automatic tool assemble with placement into TopSolid°Design Kernel.</summary>
  /// <remarks> Important: We using refactoring to move or change the insert.</remarks>
  public class TopSolidInsertData
  {
    /// <summary>
    /// Wraps the interface insert data and converts its segments and tracking points to TopSolid
    /// segment types.
    /// </summary>
    private InsertData IData;
    public TopSolidInsertData(InsertData id)
    {
      IData = id;
      // The lists must exist before the two fill calls below add to them.
      TrackingPoints = new List<TopSolidSegmentCornerRadius>();
      Segments = new LinkedList<TopSolidSegmentGeometry>();
      TopSolidSegments();
      // Corner radius segments are added first, then the extra tracking points from TP, so the
      // tracking point order is segments before TP.
      TopSolidTP();
      MainTPIndex = IData.MainTrackingPointIndex;
      HorizontalOffsetAngle = IData.HorizontalOffsetAngle;
    }

    #region public Fields
    public List<TopSolidSegmentCornerRadius> TrackingPoints;
    public LinkedList<TopSolidSegmentGeometry> Segments;
    public int? MainTPIndex;
    public double? HorizontalOffsetAngle;
    #endregion

    public void TopSolidSegments()
    {
      foreach (var segment in IData.Segments)
      {
        // Each converted segment keeps its source order in Segments, which the profile later
        // relies on to chain vertices.
        var tempseg = TopSolidSegmentGeometry.ConvertToTS(segment);
        if (tempseg is TopSolidSegmentCornerRadius)
          TrackingPoints.Add(tempseg as TopSolidSegmentCornerRadius);
        Segments.AddLast(tempseg);
      }
    }
    public void TopSolidTP()
    {
      foreach (var tp in IData.TP)
      {
        TrackingPoints.Add(TopSolidSegmentCornerRadius.Convert(tp));
      }
    }
  }
}
