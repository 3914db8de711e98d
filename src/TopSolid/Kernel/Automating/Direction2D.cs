using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This class defines a direction of a 2D vector, described by its unit vector.
	/// </summary>
    /// <suir_can_execute>false</suir_can_execute>
    /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
    /// <suir_is_obsolete>false</suir_is_obsolete>
    [DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Direction2D
	{
        #region public members

        /// <summary>
        /// This read-only field denotes the unit 2D vector along the axis of abscissas of a 2D frame.
        /// </summary>
        /// <remarks>
        /// This vector has the coordinates {1,0}.
        /// </remarks>
        public static readonly Direction2D DX = new Direction2D(1, 0);

        /// <summary>
        /// This read-only field denotes the unit 2D vector along the axis of ordinates of a 2D frame. 
        /// </summary>
        /// <remarks>
        /// This vector has the coordinates {0,1}.
        /// </remarks>
        public static readonly Direction2D DY = new Direction2D(0, 1);

        /// <summary>
        /// This constructor builds a direction from the coordinates of a vector, which are normalized.
        /// </summary>
        /// <param name="inX">Abscissa of the vector.</param>
        /// <param name="inY">Ordinate of the vector.</param>
        public Direction2D(double inX, double inY)
        {
            // A zero vector gives norm 0, and the divisions then give NaN coordinates with no
            // exception.
            double norm = Math.Sqrt(inX * inX + inY * inY);

            // The result has unit length, for example (3,4) gives (0.6, 0.8).
            X = inX / norm;
            Y = inY / norm;
        }

        /// <summary>
        /// This function converts the defined object into a <see cref="Vector2D"/>.
        /// </summary>
        /// <remarks>
        /// This function is waited to provide the same functionality as the '(Vector2D)' operator.
        /// </remarks>
        /// <param name="inDirection"> Direction to convert.</param>
        /// <returns> 2D vector corresponding to the submitted direction.</returns>
        public static implicit operator Vector2D(Direction2D inDirection)
		{
			// The conversion is implicit because a unit direction is always a valid vector; the
			// reverse direction needs normalization.
			return new Vector2D(inDirection.X, inDirection.Y);
		}

		/// <summary>
		/// This unary operator returns the opposite of the submitted direction.
		/// </summary>
		/// <param name="inDirection">
		/// Original direction.
		/// </param>
		/// <returns>
		/// The obtained direction.
		/// </returns>
		public static Direction2D operator -(Direction2D inDirection)
		{
			// The fields are set directly without going through the constructor, so there is no
			// normalization; negating a unit vector keeps it unit.
			Direction2D direction;

			direction.X = -inDirection.X;
			direction.Y = -inDirection.Y;

			return direction;
		}

		/// <summary>
		/// This function returns the product of a 2D vector by a scalar value.
		/// </summary>
		/// <param name="inD">
		/// Factor value.
		/// </param>
		/// <param name="inDirection">
		/// Vector to be factored.
		/// </param>
		/// <returns>
		/// The product of the vector by the scalar value.
		/// </returns>
		public static Vector2D operator *(double inD, Direction2D inDirection)
		{
			// Scaling returns a Vector2D, because the result is no longer of unit length.
			return new Vector2D(inD * inDirection.X, inD * inDirection.Y);
		}

		/// <summary>
		/// This function returns the product of a 2D vector by a scalar value.
		/// </summary>
		/// <param name="inDirection">
		/// Vector to be factored.
		/// </param>
		/// <param name="inD">
		/// Factor value.
		/// </param>
		/// <returns>
		/// The product of the vector by the scalar value.
		/// </returns>
		public static Vector2D operator *(Direction2D inDirection, double inD)
		{ 
			return new Vector2D(inD * inDirection.X, inD * inDirection.Y); 
		}

		/// <summary>
		/// This function returns the scalar product of two 2D vectors.
		/// </summary>
		/// <param name="inDirection1">
		/// First 2D vector.
		/// </param>
		/// <param name="inDirection2">
		/// Second 2D vector.
		/// </param>
		/// <returns>
		/// The scalar product of the two vectors.
		/// </returns>
		public static double operator *(Direction2D inDirection1, Direction2D inDirection2)
		{
			// For unit inputs this is the cosine of the angle between them.
			return inDirection1.X*inDirection2.X + inDirection1.Y*inDirection2.Y;
		}

		/// <summary>
		/// This function returns the ration of the 2D vector by a scalar value.
		/// </summary>
		/// <param name="inDirection">
		/// Vector to be divided.
		/// </param>
		/// <param name="inD">
		/// Denominator value.
		/// </param>
		/// <returns>
		/// The ratio of the 2D vector by the scalar value.
		/// </returns>
		public static Vector2D operator /(Direction2D inDirection, double inD)
		{
			// Division by zero gives infinities or NaN rather than an exception.
			var invD = 1.0/inD;

			return new Vector2D(inDirection.X*invD, inDirection.Y*invD);
		}

		/// <summary>
		/// This function returns the vector product of two 2D vectors.
		/// </summary>
		/// <remarks>
		/// Note that the vector product of 2D vectors involves the determinant of
		/// the vectors, which has, in the case of 2D, one value.
		/// </remarks>
		/// <param name="inDirection1">
		/// First 2D vector.
		/// </param>
		/// <param name="inDirection2">
		/// Second 2D vector.
		/// </param>
		/// <returns>
		/// The determinant of the two 2D vectors.
		/// </returns>
		public static double operator ^(Direction2D inDirection1, Direction2D inDirection2)
		{
			// For unit inputs this is the sine of the signed angle from the first direction to the
			// second; it is positive when the turn is counter-clockwise.
			return inDirection1.X*inDirection2.Y - inDirection1.Y*inDirection2.X;
		}

        /// <summary>
        /// This function determines whether a 2D vector is parallel to another one.
        /// </summary>
        /// <param name="inDirection">
        /// Direction to compare to this one.
        /// </param>
        /// <param name="inSense">
        /// Indicates if the sense of the two directions is respected or not.
        /// </param>
        /// <returns>
        /// <c>True</c> if the vector are parallel, <c>False</c> otherwise.
        /// </returns>
        public bool IsParallelTo(Direction2D inDirection, bool inSense)
		{
			// A negative dot product means the directions are opposite, so they fail when the
			// sense must match.
			if (inSense && this*inDirection < 0)
				return false;

			// The sine of the angle is compared with AngularPrecision, so this tolerance assumes
			// both directions are of unit length.
			return Math.Abs(this^inDirection) <= TopSolidHost.AngularPrecision;
		}

        #endregion

        #region component

        /// <summary>
        /// Abscissa
        /// </summary>
        [DataMember]
		public double X;

		/// <summary>
		/// Ordinate
		/// </summary>
		[DataMember]
		public double Y;

        #endregion
    }

}
