using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about vector in two-dimensional space.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct Vector2D
	{
		/// <summary>
		/// The zero vector.
		/// </summary>
		public static readonly Vector2D V0 = new Vector2D(0, 0);

		/// <summary>
		/// The X vector.
		/// </summary>
		public static readonly Vector2D VX = new Vector2D(1, 0);

		/// <summary>
		/// The Y vector.
		/// </summary>
		public static readonly Vector2D VY = new Vector2D(0, 1);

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
		/// Initializes a new instance of the <see cref="Vector2D"/> structure.
		/// </summary>
		/// <param name="inX">The X component.</param>
		/// <param name="inY">The Y component.</param>
		public Vector2D(double inX, double inY)
		{
			// The fields are public and can be set directly, so nothing keeps the vector
			// normalized or finite.
			X = inX;
			Y = inY;
		}

		/// <summary>
		/// Converts vector to a direction.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <returns>Returns the resulting direction.</returns>
		public static explicit operator Direction2D(Vector2D inVector) => new Direction2D(inVector.X, inVector.Y);

		/// <summary>
		/// Negates a vector.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector2D operator -(Vector2D inVector) => new Vector2D(-inVector.X, -inVector.Y);

		/// <summary>
		/// Subtracts two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector2D operator -(Vector2D inVector1, Vector2D inVector2) => new Vector2D(inVector1.X - inVector2.X, inVector1.Y - inVector2.Y);

		/// <summary>
		/// Adds two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector2D operator +(Vector2D inVector1, Vector2D inVector2) => new Vector2D(inVector1.X + inVector2.X, inVector1.Y + inVector2.Y);

		/// <summary>
		/// Multiplies vector by a real factor.
		/// </summary>
		/// <param name="inD">The factor.</param>
		/// <param name="inVector">The vector.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector2D operator *(double inD, Vector2D inVector) => new Vector2D(inD * inVector.X, inD * inVector.Y);

		/// <summary>
		/// Multiplies vector by a real factor.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <param name="inD">The factor.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector2D operator *(Vector2D inVector, double inD) => new Vector2D(inD * inVector.X, inD * inVector.Y);

		/// <summary>
		/// Computes scalar product of two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting scalar.</returns>
		public static double operator *(Vector2D inVector1, Vector2D inVector2) => inVector1.X * inVector2.X + inVector1.Y * inVector2.Y;

		/// <summary>
		/// Divides a vector by a real factor.
		/// </summary>
		/// <param name="inVector">The vector.</param>
		/// <param name="inD">The factor.</param>
		/// <returns>Returns the resulting vector.</returns>
		public static Vector2D operator /(Vector2D inVector, double inD)
		{
			// Multiplying by the reciprocal costs one division, not two; dividing by 0 gives
			// infinities or NaN with no exception.
			double d2 = 1 / inD;

			// For example, (4, 2) / 2 becomes (4 * 0.5, 2 * 0.5) = (2, 1).
			return new Vector2D(inVector.X * d2, inVector.Y * d2);
		}

		/// <summary>
		/// Computes cross product of two vectors.
		/// </summary>
		/// <param name="inVector1">The first vector.</param>
		/// <param name="inVector2">The second vector.</param>
		/// <returns>Returns the resulting scalar.</returns>
		public static double operator ^(Vector2D inVector1, Vector2D inVector2) => inVector1.X * inVector2.Y - inVector1.Y * inVector2.X;

		/// <summary>
		/// Gets the vector norm.
		/// </summary>
		public double Norm => Math.Sqrt(X * X + Y * Y);
	}
}
