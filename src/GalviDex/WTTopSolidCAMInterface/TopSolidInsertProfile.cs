using System.Collections.Generic;
using System.Linq;
using TopSolid.Kernel.Automating;
namespace GalviDex.WTTopSolidCAMInterface
{
  /// <summary> Represents a cutting profile in 3d space. Creats a set of vertices and segments to be used in the turning insert outline.</summary>
  public class TopSolidInsertProfile
  {
    /// <summary> List of insert segments.</summary>
    /// <remarks> Important: <see cref="Segments"/> is a stackable list and the ratio of linewiths is important for creation of TopSolid°Profile.
    /// The Tangential-Start-Point should equal the Tangential-Endpoint of the <see cref="Segments"/> Line of <see cref="Segments"/>!</remarks>
    private LinkedList<TopSolidSegmentGeometry> Segments;

    /// <summary> Initialicing a Profile of segments <paramref name="segments" /> to create whole profile.</summary>
    /// <param name="segments"><see cref="Segments" /></param>
    public TopSolidInsertProfile(LinkedList<TopSolidSegmentGeometry> segments)
    {
      Segments = segments;
    }

    /// <summary><para> Creates Profile points in 3d space and connectes this points to one list of interconnected points.</para>
    /// <para> Help to get a tableized view of profile.</para></summary>
    /// <returns> A list of 2d points.</returns>
    public List<ElementItemId> Profile()
    {
      List<ElementItemId> geoList = new List<ElementItemId>();
      // With several segments, each one reuses the previous segment's end vertex, so the outline
      // is one connected chain.
      if (Segments.Count > 1)
      {
        for (var segment = Segments.First; segment != null; segment = segment.Next)
        {
          if (segment != Segments.Last)
          {
            if (geoList.Count == 0)
              geoList.Add(segment.Value.ToSegment());
            else
              geoList.Add(segment.Value.ToSegment(segment.Previous.Value.EndVertex, ElementItemId.Empty));
          }
          else
          {
            // The last segment closes the outline by ending on the first segment's start vertex.
            geoList.Add(segment.Value.ToSegment(segment.Previous.Value.EndVertex, Segments.First.Value.StartVertex));
          }
        }
      }
      else
        geoList.Add(Segments.First.Value.ToSegment());
      return geoList;
    }
  }
}
