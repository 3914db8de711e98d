/*
 * Converts between the shape library's vertex points and the host's 2D points, and formats a host
 * point as text. It also adds the host's matrix conversion as an extension method on Matrix3D.
 */
using System.Globalization;
using System.Windows.Media.Media3D;
using TopSolid.Kernel.Automating;
using Vertexes = GalviDex.ShapeLibrary.Library.Vertexes;
using Transform3D = TopSolid.Kernel.Automating.Transform3D;
using Point2D = TopSolid.Kernel.Automating.Point2D;

namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// Conversions between the insert outline's points and the host's.
    /// </summary>
    public static class Helper
    {
        public static string ToStr(Point2D point)
        {
            // Invariant culture keeps the dot as decimal mark, e.g. X 1.5, Y -2 gives "1.5/-2".
            return point.X.ToString(CultureInfo.InvariantCulture) + "/" + point.Y.ToString(CultureInfo.InvariantCulture);
        }

        public static Point2D ToTopSolid(Vertexes.Point2D point)
        {
            return new Point2D(point.X, point.Y);
        }
    }

    public static class Matrix3DExtension
    {
        /// <summary>
        /// The host's transform of the matrix (TopSolidInsert.ToTopSolidTransformation).
        /// </summary>
        public static Transform3D ToTopSolidTransformation(this Matrix3D matrix)
        {
            // Passes the matrix on unchanged; the called method does the whole conversion.
            return TopSolidInsert.ToTopSolidTransformation(matrix);
        }
    }
}
