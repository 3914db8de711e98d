using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This class defines the homogeneous 2D transform matrix of the <see cref="Transform2D"/> object.
	/// </summary>
	/// <suir_can_execute>false</suir_can_execute>
	/// <suir_can_export_to_vba>false</suir_can_export_to_vba>
	/// <suir_is_obsolete>false</suir_is_obsolete>
	[DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public struct Transform2D
	{
		/// <summary>
		/// This read-only property gets the identity transformation.
		/// </summary>
		/// <remarks>
		/// In the result matrix of the identity transformation, the diagonal elements 
		/// are 1 and all other elements are null. 
		/// </remarks>
		public static readonly Transform2D Identity = new Transform2D(1, 0, 0, 0, 1, 0, 0, 0, 1);

		/// <summary>
		/// This constructor builds a 2D transformation matrix from its elements.
		/// </summary>
		/// <param name="inR00">
		/// Element (0,0) of the transformation matrix.
		/// </param>
		/// <param name="inR01">
		/// Element (0,1) of the transformation matrix.
		/// </param>
		/// <param name="inTx">
		/// Element (0,2) of the transformation matrix.
		/// </param>
		/// <param name="inR10">
		/// Element (1,0) of the transformation matrix.
		/// </param>
		/// <param name="inR11">
		/// Element (1,1) of the transformation matrix.
		/// </param>
		/// <param name="inTy">
		/// Element (1,2) of the transformation matrix.
		/// </param>
		/// <param name="inPx">
		/// Element (2,0) of the transformation matrix.
		/// </param>
		/// <param name="inPy">
		/// Element (2,1) of the transformation matrix.
		/// </param>
		/// <param name="inSi">
		/// Element (2,2) of the transformation matrix.
		/// </param>
		public Transform2D(double inR00, double inR01, double inTx, double inR10, double inR11, double inTy, double inPx, double inPy, double inSi)
		{
			// The fields are stored row by row. The translation sits in the third column (Tx, Ty)
			// and the projective row is (Px, Py, Si).
			R00 = inR00;
			R01 = inR01;
			Tx = inTx;
			R10 = inR10;
			R11 = inR11;
			Ty = inTy;
			Px = inPx;
			Py = inPy;
			Si = inSi;
		}

		/// <summary>
		/// This function defines a 2D translation matrix.
		/// </summary>
		/// <remarks>
		/// The matrix must be defined from the translation vector. The other 
		/// matrix values must be null, except those on the diagonal, which must be 1.
		/// </remarks>
		/// <param name="inVector">
		/// Translation vector.
		/// </param>
		public void SetTranslation(Vector2D inVector)
		{
			// Every field is overwritten, so this replaces the whole matrix rather than adding a
			// translation to it.
			R00 = 1;
			R01 = 0;
			R10 = 0;
			R11 = 1;

			Tx = inVector.X;
			Ty = inVector.Y;

			// The bottom row (0, 0, 1) keeps the transform affine.
			Px = 0;
			Py = 0;
			Si = 1;
		}

		/// <summary>
		/// This function defines a 2D rotation matrix.
		/// </summary>
		/// <remarks>
		/// The matrix must be defined from the center point and the rotation angle.
		/// </remarks>
		/// <param name="inCenter">
		/// Center of rotation.
		/// </param>
		/// <param name="inAngle">
		/// Rotation angle, expressed in radians.
		/// </param>
		public void SetRotation(Point3D inCenter, double inAngle)
		{
			// A positive angle turns counter-clockwise: R = [cos -sin; sin cos].
			var cos = Math.Cos(inAngle);
			var sin = Math.Sin(inAngle);

			R00 = cos;
			R01 = -sin;
			R10 = sin;
			R11 = cos;

			// T = C - R*C makes the center a fixed point. Example: for center (1,0) and 90°, T =
			// (1,-1), and the point (2,0) maps to (1,1).
			Tx = inCenter.X - R00 * inCenter.X - R01 * inCenter.Y;
			Ty = inCenter.Y - R10 * inCenter.X - R11 * inCenter.Y;

			Px = 0;
			Py = 0;
			Si = 1;
		}
	
		/// <summary>
		/// This member gets the element (0,0) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R00;
	
		/// <summary>
		/// This member gets the element (0,1) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R01;
	
		/// <summary>
		/// This member gets the element (0,2) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Tx;
	
		/// <summary>
		/// This member gets the element (1,0) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R10;
	
		/// <summary>
		/// This member gets the element (1,1) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R11;
	
		/// <summary>
		/// This member gets the element (1,2) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Ty;
	
		/// <summary>
		/// This member gets the element (2,0) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Px;
	
		/// <summary>
		/// This member gets the element (2,1) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Py;
	
		/// <summary>
		/// This member gets the element (2,2) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Si;
	}
}
