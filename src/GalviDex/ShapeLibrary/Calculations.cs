using System;

namespace GalviDex.ShapeLibrary
{
    public static class Calculations
    {
        /// <summary>
        /// Millimetres; the same tolerance that the CAM interface passes to the DXF conversion,
        /// so points that the conversion joined into one outline also compare equal here.
        /// </summary>
        private const double Tolerance = 1e-3;

        public static bool TolerantEquals(double a, double b)
        {
            return Math.Abs(a - b) <= Tolerance;
        }
    }
}
