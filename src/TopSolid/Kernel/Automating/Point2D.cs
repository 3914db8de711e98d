using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This structure defines a 2D point. 
	/// </summary>
    /// <suir_can_execute>false</suir_can_execute>
    /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
    /// <suir_is_obsolete>false</suir_is_obsolete>
    [DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Point2D
	{
        #region public members

        /// <summary>
        /// This read-only field denotes the origin of a 2D basis.
        /// </summary>
        /// <remarks>
        /// This point has the coordinates (0,0).
        /// </remarks>
        public static readonly Point2D P0 = new Point2D(0, 0);

        /// <summary>
        /// This read-only field denotes the unit 2D vector along the abscissa axis 
        /// of a 2D basis.
        /// </summary>
        /// <remarks>
        /// This vector has the coordinates (1,0).
        /// </remarks>
        public static readonly Point2D PX = new Point2D(1, 0);

        /// <summary>
        /// This read-only field denotes the unit 2D vector along the axis of ordinates of a 2D basis.
        /// </summary>
        /// <remarks>
        /// This vector has the coordinates (0,1).
        /// </remarks>
        public static readonly Point2D PY = new Point2D(0, 1);

		/// <summary>
		/// This constructor builds a 2D point from coordinates.
		/// </summary>
		/// <param name="inX">
		/// Abscissa of the point.
		/// </param>
		/// <param name="inY">
		/// Ordinate of the point.
		/// </param>
		public Point2D(double inX, double inY)
		{
			// The fields are public and mutable, so a copy of a static like P0 can be changed
			// without affecting the original.
			X = inX;
			Y = inY;
		}

		/// <summary>
		/// This function returns the translation of a point by the opposite of a vector.
		/// </summary>
		/// <param name="inPoint">
		/// Point to be translated.
		/// </param>
		/// <param name="inVector">
		/// Translation vector.
		/// </param>
		/// <returns>
		/// The translation of the point by the opposite of the vector.
		/// </returns>
		public static Point2D operator -(Point2D inPoint, Vector2D inVector)
		{
			// Subtracting a vector gives a point, while operator | between two points gives a
			// vector.
			return new Point2D(inPoint.X - inVector.X, inPoint.Y - inVector.Y);
		}

		/// <summary>
		/// This function returns the product of a 2D point by a scalar value.
		/// </summary>
		/// <param name="inD">
		/// Factor value.
		/// </param>
		/// <param name="inPoint">
		/// Point to be factored.
		/// </param>
		/// <returns>
		/// The product of the 2D point by the scalar value.
		/// </returns>
		public static Point2D operator *(double inD, Point2D inPoint)
		{
			// Scaling is about the origin: 2 * (1,3) gives (2,6).
			return new Point2D(inD * inPoint.X, inD * inPoint.Y);
		}

		/// <summary>
		/// This function returns the product of a 2D point by a scalar value.
		/// </summary>
		/// <param name="inPoint">
		/// Point to be factored.
		/// </param>
		/// <param name="inD">
		/// Factor value.
		/// </param>
		/// <returns>
		/// The product of the 2D point by the scalar value.
		/// </returns>
		public static Point2D operator *(Point2D inPoint, double inD)
		{
			return new Point2D(inD * inPoint.X, inD * inPoint.Y);
		}

		/// <summary>
		/// This function returns the ratio of a 2D point by a scalar value.
		/// </summary>
		/// <param name="inPoint">
		/// Point to be divided.
		/// </param>
		/// <param name="inD">
		/// Denominator value 
		/// </param>
		/// <returns>
		/// The ratio of the 2D point by the scalar value.
		/// </returns>
		public static Point2D operator /(Point2D inPoint, double inD)
		{
			// Dividing by zero gives infinities or NaN rather than an exception, because these are
			// doubles.
			double invD = 1.0/inD;

			return new Point2D(inPoint.X * invD, inPoint.Y * invD);
		}

		/// <summary>
		/// This function returns vector joining two 2D points.
		/// </summary>
		/// <param name="inPoint1">
		/// First 2D point.
		/// </param>
		/// <param name="inPoint2">
		/// Second 2D point.
		/// </param>
		/// <returns>
		/// The vector satisfying ''V = P2 - P1''.
		/// </returns>
		public static Vector2D operator |(Point2D inPoint1, Point2D inPoint2)
		{
			// Operator | is the difference between two points, read from the first to the second:
			// (1,1) | (4,5) gives the vector (3,4).
			return new Vector2D(inPoint2.X - inPoint1.X, inPoint2.Y - inPoint1.Y);
		}

		/// <summary>
		/// This function returns the translation of a point by a vector.
		/// </summary>
		/// <param name="inPoint">
		/// Point to be translated.
		/// </param>
		/// <param name="inVector">
		/// Translation vector.
		/// </param>
		/// <returns>
		/// The translation of the point by the vector.
		/// </returns>
		public static Point2D operator +(Point2D inPoint, Vector2D inVector)
		{
			return new Point2D(inPoint.X + inVector.X, inPoint.Y + inVector.Y);
		}

		/// <summary>
		/// This function returns the addition of the coordinates of two 2D points.
		/// </summary>
		/// <param name="inPoint1">
		/// First point
		/// </param>
		/// <param name="inPoint2">
		/// Second point
		/// </param>
		/// <returns>
		/// The addition of the coordinates of the two points.
		/// </returns>
		public static Point2D operator +(Point2D inPoint1, Point2D inPoint2)
		{
			// This adds coordinates, which is useful for sums in weighted averages such as (a + b)
			// / 2.
			return new Point2D(inPoint1.X + inPoint2.X, inPoint1.Y + inPoint2.Y);
		}

		/// <summary>
		/// This function tests the coincidence of a point with another one, 
		/// that is to say the fact that the distance between the two points 
		/// is less than <see cref="TopSolidHost.LinearPrecision"/>
		/// </summary>
		/// <param name="inPoint">
		/// Second point.
		/// </param>
		/// <returns>
		/// <c>True</c> if the two points are identical, <c>False</c> otherwise.
		/// </returns>
		public bool CoincidesWith(Point2D inPoint)
		{
			// The squares are compared with no square root taken.
			double dX = X - inPoint.X;
			double dY = Y - inPoint.Y;

			// 1e-16 is LinearPrecision squared (1e-8 * 1e-8), so this tests a distance below 1e-8
			// without calling Sqrt. The value is written out here, so changing LinearPrecision
			// does not change it.
			return  dX*dX + dY*dY < 1e-16;
		}

        #endregion

        #region component

        /// <summary>
        /// This member gets the coordinates of the point.
        /// </summary>
		[DataMember]
		public double X;

        /// <summary>
        /// This member gets the coordinates of the point.
        /// </summary>
		[DataMember]
		public double Y;

        #endregion
    }
}
