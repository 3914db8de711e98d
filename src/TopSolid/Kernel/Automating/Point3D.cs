/*
 * Holds a serializable 3D point as three public double coordinates and defines arithmetic between
 * points, scalars and Vector3D values. Point and vector operators build new values from X, Y and Z
 * in turn, and the struct shares no state between calls.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	[DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public struct Point3D
	{
		[DataMember]
		public double X;

		[DataMember]
		public double Y;

		[DataMember]
		public double Z;

		public Point3D(double inX, double inY, double inZ)
		{
			X = inX;
			Y = inY;
			Z = inZ;
		}

		public static Point3D operator -(Point3D inPoint, Vector3D inVector)
		{
			return new Point3D(inPoint.X - inVector.X,
			                   inPoint.Y - inVector.Y,
			                   inPoint.Z - inVector.Z);
		}

		public static Point3D operator *(double inD, Point3D inPoint)
		{
			return new Point3D(inD * inPoint.X,
			                   inD * inPoint.Y,
			                   inD * inPoint.Z);
		}

		public static Point3D operator *(Point3D inPoint, double inD)
		{
			return new Point3D(inD * inPoint.X,
			                   inD * inPoint.Y,
			                   inD * inPoint.Z);
		}

		public static Point3D operator /(Point3D inPoint, double inD)
		{
			// Multiplies by the reciprocal instead of dividing three times. Under floating-point
			// rules, inD of zero gives infinite or NaN coordinates rather than an exception.
			var lInv = 1.0 / inD;

			return new Point3D(inPoint.X * lInv,
			                   inPoint.Y * lInv,
			                   inPoint.Z * lInv);
		}

		/// <summary>
		/// Gives the vector from the first point to the second. For example, (1,0,0) | (3,2,0)
		/// gives (2,2,0).
		/// </summary>
		public static Vector3D operator |(Point3D inPoint1, Point3D inPoint2)
		{
			return new Vector3D(inPoint2.X - inPoint1.X,
			                    inPoint2.Y - inPoint1.Y,
			                    inPoint2.Z - inPoint1.Z);
		}

		public static Point3D operator +(Point3D inPoint, Vector3D inVector)
		{
			return new Point3D(inPoint.X + inVector.X,
			                   inPoint.Y + inVector.Y,
			                   inPoint.Z + inVector.Z);
		}

		/// <summary>
		/// Adds coordinates directly; (a + b) / 2 then gives a midpoint.
		/// </summary>
		public static Point3D operator +(Point3D inPoint1, Point3D inPoint2)
		{
			return new Point3D(inPoint1.X + inPoint2.X,
			                   inPoint1.Y + inPoint2.Y,
			                   inPoint1.Z + inPoint2.Z);
		}

		/// <summary>
		/// Returns true if the two points are very close.
		/// </summary>
		/// <param name="inPoint">Other point.</param>
		/// <returns>Wether the points are close.</returns>
		public bool CoincidesWith(Point3D inPoint)
		{
			var lDx = X - inPoint.X;
			var lDy = Y - inPoint.Y;
			var lDz = Z - inPoint.Z;
			// Compares the squared distance with 1E-16, so the points coincide when they lie
			// closer than 1E-8 and no square root is needed. For example, an offset of (1E-9,0,0)
			// gives 1E-18, which counts as coincident.
			return lDx * lDx + lDy * lDy + lDz * lDz < 1E-16;
		}

		public static readonly Point3D P0 = new Point3D(0.0, 0.0, 0.0);

		public static readonly Point3D PX = new Point3D(1.0, 0.0, 0.0);

		public static readonly Point3D PY = new Point3D(0.0, 1.0, 0.0);

		public static readonly Point3D PZ = new Point3D(0.0, 0.0, 1.0);
	}
}
