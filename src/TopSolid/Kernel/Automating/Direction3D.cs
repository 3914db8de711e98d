using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This class defines a direction of a 3D vector, described by its unit vector.
	/// </summary>
    /// <suir_can_execute>false</suir_can_execute>
    /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
    /// <suir_is_obsolete>false</suir_is_obsolete>
    [DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Direction3D
	{
        #region public members

        /// <summary>
        /// This read-only field denotes the unit 3D vector along the axis of abscissas of a 3D frame.
        /// </summary>
        /// <remarks>
        /// The 3D vector corresponding to this direction has the coordinates {1,0,0}.
        /// </remarks>
        public static readonly Direction3D DX = new Direction3D(1, 0, 0);

        /// <summary>
        /// This read-only field denotes the unit 3D vector along the axis of ordinates of a 3D frame. 
        /// </summary>
        /// <remarks>
        /// The 3D vector corresponding to this direction has the coordinates {0,1,0}.
        /// </remarks>
        public static readonly Direction3D DY = new Direction3D(0, 1, 0);

        /// <summary>
        /// This read-only field denotes the unit 3D vector along the axis of applications of a 3D frame.
        /// </summary>
        /// <remarks>
        /// The 3D vector corresponding to this direction has the coordinates {0,0,1}.
        /// </remarks>
        public static readonly Direction3D DZ = new Direction3D(0, 0, 1);

        /// <summary>
        /// This constructor builds a direction from the coordinates of a vector, which are normalized.
        /// </summary>
        /// <param name="inX">X coordinate of the vector.</param>
        /// <param name="inY">Y coordinate of the vector.</param>
        /// <param name="inZ">Z coordinate of the vector.</param>
        public Direction3D(double inX, double inY, double inZ)
        {
            // As in 2D, a zero vector leads to NaN coordinates.
            double norm = Math.Sqrt(inX * inX + inY * inY + inZ * inZ);

            X = inX / norm;
            Y = inY / norm;
            Z = inZ / norm;
        }

        /// <summary>
        /// This method converts an object of the defined structure into an object
        /// of type <see cref="Vector3D"/>.
        /// </summary>
        /// <remarks>
        /// This function is waited to provide the same functionality as the '(Vector3D)' operator.
        /// </remarks>
        /// <param name="inDirection"> Direction to convert.</param>
        /// <returns> 3D vector corresponding to the submitted direction.</returns>
        public static implicit operator Vector3D(Direction3D inDirection)
		{
			return new Vector3D(inDirection.X, inDirection.Y, inDirection.Z);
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
		public static Direction3D operator -(Direction3D inDirection)
		{
			// The direction is built field by field, so no normalization runs and the result stays
			// of unit length.
			Direction3D direction;

			direction.X = -inDirection.X;
			direction.Y = -inDirection.Y;
			direction.Z = -inDirection.Z;

			return direction;
		}

		/// <summary>
		/// This function returns the product of a 3D vector by a scalar value.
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
		public static Vector3D operator *(double inD, Direction3D inDirection)
		{
			// Scaling returns a Vector3D, since the result is generally not of unit length.
			return new Vector3D(inD*inDirection.X, inD*inDirection.Y, inD*inDirection.Z);
		}

		/// <summary>
		/// This function returns the product of a 3D vector by a scalar value.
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
		public static Vector3D operator *(Direction3D inDirection, double inD)
		{
			return new Vector3D(inD*inDirection.X, inD*inDirection.Y, inD*inDirection.Z);
		}

		/// <summary>
		/// This function returns the scalar product of two 3D vectors.
		/// </summary>
		/// <param name="inDirection1">
		/// First 3D vector.
		/// </param>
		/// <param name="inDirection2">
		/// Second 3D vector.
		/// </param>
		/// <returns>
		/// The scalar product of the two vectors.
		/// </returns>
		public static double operator *(Direction3D inDirection1, Direction3D inDirection2)
		{
			// For unit inputs this is the cosine of the angle between them.
			return inDirection1.X*inDirection2.X + inDirection1.Y*inDirection2.Y + inDirection1.Z*inDirection2.Z;
		}

		/// <summary>
		/// This function returns the ratio of the 3D vector by a scalar value.
		/// </summary>
		/// <param name="inDirection">
		/// Vector to be divided.
		/// </param>
		/// <param name="inD">
		/// Denominator value.
		/// </param>
		/// <returns>
		/// The ratio of the 3D vector by the scalar value.
		/// </returns>
		public static Vector3D operator /(Direction3D inDirection, double inD)
		{
			// A zero denominator gives infinities or NaN.
			var invD = 1.0/inD;

			return new Vector3D(inDirection.X * invD, inDirection.Y * invD, inDirection.Z * invD);
		}

		/// <summary>
		/// This function returns the vector product of two 3D vectors.
		/// </summary>
		/// <remarks>
		/// Note that the vector product of 3D vectors involves the determinant of
		/// the vectors, which has, in the case of 3D, three values.
		/// </remarks>
		/// <param name="inDirection1">
		/// First 3D direction.
		/// </param>
		/// <param name="inDirection2">
		/// Second 3D direction.
		/// </param>
		/// <returns>
		/// The determinant of the two 3D directions.
		/// </returns>
		public static Vector3D operator ^(Direction3D inDirection1, Direction3D inDirection2)
		{
			// This is the cross product, so DX ^ DY gives (0,0,1). It returns a Vector3D, since
			// its length is the sine of the angle.
			return new Vector3D
				(
					inDirection1.Y*inDirection2.Z - inDirection1.Z*inDirection2.Y,
					inDirection1.Z*inDirection2.X - inDirection1.X*inDirection2.Z,
					inDirection1.X*inDirection2.Y - inDirection1.Y*inDirection2.X
					);
		}

		/// <summary>
		/// This function determines whether a 3D direction is parallel to another one.
		/// </summary>
		/// <param name="inDirection">
		/// Vector to compare to this one.
		/// </param>
		/// <param name="inSense">
		/// Indicates if the sense of the two directions is respected or not.
		/// </param>
		/// <returns>
		/// <c>True</c> if the vector are parallel, <c>False</c> otherwise.
		/// </returns>
		public bool IsParallelTo(Direction3D inDirection, bool inSense)
		{
			// Opposite directions fail only when the sense must match.
			if (inSense && this*inDirection < 0)
				return false;

			// The length of the cross product is the sine of the angle for unit inputs, and it is
			// compared with AngularPrecision.
			return (this^inDirection).Norm <= TopSolidHost.AngularPrecision;
		}

        #endregion

        #region component

        /// <summary>
        /// This member gets the X coordinate of the vector.
        /// </summary>
        [DataMember]
		public double X;

		/// <summary>
		/// This member gets the Y coordinate of the vector.
		/// </summary>
		[DataMember]
		public double Y;

		/// <summary>
		/// This member gets the Z coordinate of the vector.
		/// </summary>
		[DataMember]
		public double Z;

        #endregion
    }

}
