using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about vector in three-dimensional space.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct Vector3D
	{
		/// <summary>
		/// The zero vector.
		/// </summary>
		public static readonly Vector3D V0 = new Vector3D(0, 0, 0);

		/// <summary>
		/// The X vector.
		/// </summary>
		public static readonly Vector3D VX = new Vector3D(1, 0, 0);

		/// <summary>
		/// The Y vector.
		/// </summary>
		public static readonly Vector3D VY = new Vector3D(0, 1, 0);

		/// <summary>
		/// The Z vector.
		/// </summary>
		public static readonly Vector3D VZ = new Vector3D(0, 0, 1);

		/// <summary>
		/// The X component.
		/// </summary>
		[DataMember]
		public double X;

		/// <summary>
		/// The Y component.
		/// </summary>
		[DataMember]
		public double Y;

		/// <summary>
		/// The Z component.
		/// </summary>
		[DataMember]
		public double Z;

		/// <summary>
		/// Initializes a new instance of the <see cref="Vector3D"/> structure.
		/// </summary>
		/// <param name="inX">The X component.</param>
		/// <param name="inY">The Y component.</param>
		/// <param name="inZ">The Z component.</param>
		public Vector3D(double inX, double inY, double inZ)
		{
			// The fields are public and can be changed directly, so nothing keeps the vector
			// normalized or finite.
			X = inX;
			Y = inY;
			Z = inZ;
		}

		/// <summary>
		/// Converts vector to a direction.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <returns>Returns the resulting direction.</returns>
		public static explicit operator Direction3D(Vector3D inVector) => new Direction3D(inVector.X, inVector.Y, inVector.Z);

		/// <summary>
		/// Negates a vector.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator -(Vector3D inVector) => new Vector3D(-inVector.X, -inVector.Y, -inVector.Z);

		/// <summary>
		/// Subtracts two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator -(Vector3D inVector1, Vector3D inVector2) => new Vector3D(inVector1.X - inVector2.X, inVector1.Y - inVector2.Y, inVector1.Z - inVector2.Z);

		/// <summary>
		/// Adds two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator +(Vector3D inVector1, Vector3D inVector2) => new Vector3D(inVector1.X + inVector2.X, inVector1.Y + inVector2.Y, inVector1.Z + inVector2.Z);

		/// <summary>
		/// Multiplies vector by a real factor.
		/// </summary>
		/// <param name="inD">The factor.</param>
		/// <param name="inVector">The vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator *(double inD, Vector3D inVector) => new Vector3D(inD * inVector.X, inD * inVector.Y, inD * inVector.Z);

		/// <summary>
		/// Multiplies vector by a real factor.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <param name="inD">The factor.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator *(Vector3D inVector, double inD) => new Vector3D(inD * inVector.X, inD * inVector.Y, inD * inVector.Z);

		/// <summary>
		/// Computes scalar product of two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting scalar.</returns>
		public static double operator *(Vector3D inVector1, Vector3D inVector2) => inVector1.X * inVector2.X + inVector1.Y * inVector2.Y + inVector1.Z * inVector2.Z;

		/// <summary>
		/// Divides a vector by a real factor.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <param name="inD">The factor.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator /(Vector3D inVector, double inD)
		{
			// Multiplying by the reciprocal costs one division, not three; a zero divisor gives
			// infinities or NaN with no exception.
			double d2 = 1 / inD;

			// For example, (2, 4, 6) / 2 becomes (1, 2, 3).
			return new Vector3D(inVector.X * d2, inVector.Y * d2, inVector.Z * d2);
		}

		/// <summary>
		/// Computes cross product of two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector3D operator ^(Vector3D inVector1, Vector3D inVector2) => new Vector3D(inVector1.Y * inVector2.Z - inVector1.Z * inVector2.Y, inVector1.Z * inVector2.X - inVector1.X * inVector2.Z, inVector1.X * inVector2.Y - inVector1.Y * inVector2.X);

		/// <summary>
		/// Gets the vector norm.
		/// </summary>
		public double Norm => Math.Sqrt(X * X + Y * Y + Z * Z);
	}
}
