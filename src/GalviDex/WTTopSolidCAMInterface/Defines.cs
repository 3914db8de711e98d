/*
 * Plain data holders for tool offsets and for a function reference given by domain and name; each
 * offset field carries a publishing attribute naming its kind (text, real length, plane, point or
 * axis).
 */
using System.Resources;
using System.Runtime.Remoting;
using GalviDex.WTCAMInterface;

namespace GalviDex.WTTopSolidCAMInterface
{
    public class TopSolidToolOffset
    {
        [TopSolidPublishingText]
        public string OffsetDescription;
        [TopSolidPublishingRealLength]
        public double Offset3D;
        [TopSolidPublishingRealLength]
        public double Offset2D;
        [TopSolidPublishingPlane]
        public TopSolidYOffsetPlane PlaneCompensation;
        [TopSolidPublishingPoint]
        public TopSolidYOffsetPoint PointCompensation;

        /// <summary>
        /// Leaves the description null, both offsets at zero and the compensation fields at their
        /// defaults.
        /// </summary>
        public TopSolidToolOffset()
        { }

        /// <summary>
        /// The 2D offset comes before the 3D offset here, the reverse of the field order, so
        /// swapping them at a call site silently swaps the values.
        /// </summary>
        public TopSolidToolOffset(string offsetDescription, double offset2D, double offset3D, TopSolidYOffsetPlane planeCompensation, TopSolidYOffsetPoint pointCompensation)
        {
            OffsetDescription = offsetDescription;
            Offset2D = offset2D;
            Offset3D = offset3D;
            PlaneCompensation = planeCompensation;
            PointCompensation = pointCompensation;
        }
    }

    /// <summary>
    /// Uses plain plane and point types where the milling offset uses Y-offset types, and adds two
    /// axes.
    /// </summary>
    public class TopSolidTurningToolOffset
    {
        [TopSolidPublishingText]
        public string OffsetDescription;
        [TopSolidPublishingRealLength]
        public double Offset3D;
        [TopSolidPublishingRealLength]
        public double Offset2D;
        [TopSolidPublishingPlane]
        public TopSolidPlane PlaneCompensation;
        [TopSolidPublishingPoint]
        public TopSolidPoint PointCompensation;
        [TopSolidPublishingAxis]
        public TopSolidAxis3D PlungeDirection;
        [TopSolidPublishingAxis]
        public TopSolidAxis3D RespectDirection;

        public TopSolidTurningToolOffset()
        { }
    }

    public class TopSolidFunction
    {
        public string Domain;
        public string Name;

        /// <summary>
        /// Stores both strings as given, without checking for null or empty values.
        /// </summary>
        public TopSolidFunction(string domain, string name)
        {
            Domain = domain;
            Name = name;
        }
    }
}
