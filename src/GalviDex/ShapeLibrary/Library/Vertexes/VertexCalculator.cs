/*
 * Turns the corner list from a subclass's CalculateCorners into a chain of segments for an insert
 * outline. CalculateSegments joins each corner by a straight line to the node that NextOrFirst
 * yields after it. CalculateSegmentsWithRadius first maps each corner to a rounded-corner segment,
 * to the segment an ArcPoint2D carries, or to a zero-length vertex marker. It then walks that list
 * again and inserts lines wherever one segment's End does not equal the next one's Start. Both
 * call CalculateCorners, which subclasses must override because the base version throws.
 */
using System;
using System.Collections.Generic;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    public class InsertData
    {
        public int? MainTrackingPointIndex;
        public double? HorizontalOffsetAngle;
        public List<SegmentCornerRadius> TP = new();
        public LinkedList<Segment> Segments = new();
    }

    public abstract class VertexCalculator
    {
        /// <summary>
        /// Degrees times this give radians, e.g. 90 * DEG2RAD is about 1.5708.
        /// </summary>
        public static double DEG2RAD = 0.017453292519943295;

        public abstract InsertData SegmentGeometry();

        public virtual List<Point2D> CalculateCorners()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Example: 25 mm becomes 0.025 m.
        /// </summary>
        public static double MMtoMeter(double length)
        {
            return length / 1000.0;
        }

        public void RegularCuttingShape(int sides)
        {
        }

        protected LinkedList<Segment> CalculateSegments()
        {
            List<Point2D> p2d = CalculateCorners();
            LinkedList<Segment> segments = new();

            // Find compares with Point2D.Equals, so if two corners coincide within tolerance, both
            // lookups return the first of them and share its successor.
            var copyOfP2d = new LinkedList<Point2D>(p2d);

            foreach (var point in p2d)
            {
                var node = copyOfP2d.Find(point);
                SegmentLine segmentLine = new()
                {
                    Start = point,
                    End = CircularLinkedList.NextOrFirst(node).Value,
                };
                segments.AddLast(segmentLine);
            }

            return segments;
        }

        protected InsertData CalculateSegmentsWithRadius()
        {
            List<Point2D> p2d = CalculateCorners();

            LinkedList<Segment> segments = new();

            List<Segment> initSegments = new();
            CornerRadiusCalc arcCalc = new();
            LinkedList<Point2D> p2c = new(p2d);
            List<SegmentCornerRadius> tp = new();
            foreach (var point in p2d)
            {
                var node = p2c.Find(point);
                // FilletPoint2D and ArcPoint2D both derive from Point2D, so they must be tested
                // before the fallback branch.
                if (point is FilletPoint2D)
                {
                    // The neighbouring corners are passed as they are in the corner list, not
                    // their tangent points.
                    var arc = arcCalc.RoundedCorner((point as FilletPoint2D), CircularLinkedList.PreviousOrLast(node).Value,
                                                    CircularLinkedList.NextOrFirst(node).Value);
                    tp.Add(arc);
                    initSegments.Add(arc);
                }
                else if (point is ArcPoint2D)
                {
                    tp.Add((point as ArcPoint2D).Segment);
                    initSegments.Add((point as ArcPoint2D).Segment);
                }
                else
                {
                    // A sharp corner becomes a zero-length marker. It is never emitted, but its
                    // Start and End let the next pass draw lines into and out of the corner.
                    initSegments.Add(new SegmentVertex() { End = point, Start = point });
                }
            }

            LinkedList<Segment> initSegments2 = new(initSegments);
            foreach (var initSegment in initSegments)
            {
                // Segment has no Equals override, so Find matches by reference and locates this
                // exact segment.
                var node = initSegments2.Find(initSegment);

                if (initSegment is not SegmentVertex)
                {
                    segments.AddLast(initSegment);
                }
                // Example: for a sharp corner A followed by a fillet whose arc starts at T, A's
                // marker ends at A and the arc starts at T, so a line from A to T is added.
                // Neighbours whose points are equal under Point2D.Equals, which includes having
                // the same runtime type, get no line.
                if (!initSegment.End.Equals(CircularLinkedList.NextOrFirst(node).Value.Start))
                {
                    SegmentLine segmentLine = new()
                    {
                        Start = initSegment.End,
                        End = CircularLinkedList.NextOrFirst(node).Value.Start,
                    };
                    segments.AddLast(segmentLine);
                }
            }

            // Only Segments is set; TP, MainTrackingPointIndex and HorizontalOffsetAngle keep
            // their defaults.
            return new InsertData() { Segments = segments, };
        }
    }
}
