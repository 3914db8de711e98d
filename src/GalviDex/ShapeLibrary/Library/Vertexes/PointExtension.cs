/*
 * Converts between the shape library's 2D Point and WPF's Point3D, setting Z to zero one way and
 * dropping it the other way.
 */
using System;
using System.Windows.Media.Media3D;
using GalviDex.ShapeLibrary;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    public static class PointExtension
    {
        public static Point3D Convert(this Point point)
        {
            return new Point3D(point.x, point.y, 0);
        }

        public static Point Convert(this Point3D point)
        {
            return new Point(point.X, point.Y);
        }
    }
}
