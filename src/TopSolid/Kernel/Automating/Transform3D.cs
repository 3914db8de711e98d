using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This class defines the homogeneous 3D transform matrix of the <see cref="Transform3D"/> object.
	/// </summary>
    /// <suir_can_execute>false</suir_can_execute>
    /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
    /// <suir_is_obsolete>false</suir_is_obsolete>
    [DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Transform3D
	{
		/// <summary>
		/// This read-only property gets the identity transformation.
		/// </summary>
		/// <remarks>
		/// In the result matrix of the identity transformation, the diagonal elements 
		/// are 1 and all other elements are null. 
		/// </remarks>
		public static readonly Transform3D Identity = new Transform3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

		/// <summary>
		/// This constructor builds a 3D transformation matrix from its elements.
		/// </summary>
		/// <param name="inR00">
		/// Element (0,0) of the transformation matrix.
		/// </param>
		/// <param name="inR01">
		/// Element (0,1) of the transformation matrix.
		/// </param>
		/// <param name="inR02">
		/// Element (0,2) of the transformation matrix.
		/// </param>
		/// <param name="inTx">
		/// Element (0,3) of the transformation matrix.
		/// </param>
		/// <param name="inR10">
		/// Element (1,0) of the transformation matrix.
		/// </param>
		/// <param name="inR11">
		/// Element (1,1) of the transformation matrix.
		/// </param>
		/// <param name="inR12">
		/// Element (1,2) of the transformation matrix.
		/// </param>
		/// <param name="inTy">
		/// Element (1,3) of the transformation matrix.
		/// </param>
		/// <param name="inR20">
		/// Element (2,0) of the transformation matrix.
		/// </param>
		/// <param name="inR21">
		/// Element (2,1) of the transformation matrix.
		/// </param>
		/// <param name="inR22">
		/// Element (2,2) of the transformation matrix.
		/// </param>
		/// <param name="inTz">
		/// Element (2,3) of the transformation matrix.
		/// </param>
		/// <param name="inPx">
		/// Element (3,0) of the transformation matrix.
		/// </param>
		/// <param name="inPy">
		/// Element (3,1) of the transformation matrix.
		/// </param>
		/// <param name="inPz">
		/// Element (3,2) of the transformation matrix.
		/// </param>
		/// <param name="inSi">
		/// Element (3,3) of the transformation matrix.
		/// </param>
		public Transform3D(double inR00, double inR01, double inR02, double inTx, double inR10, double inR11, double inR12, double inTy, double inR20, double inR21, double inR22, double inTz, double inPx, double inPy, double inPz, double inSi)
		{
			// The fields are stored row by row. The translation is in column 3 (Tx, Ty, Tz) and
			// the projective row is (Px, Py, Pz, Si).
			R00 = inR00;
			R01 = inR01;
			R02 = inR02;
			Tx = inTx;
			R10 = inR10;
			R11 = inR11;
			R12 = inR12;
			Ty = inTy;
			R20 = inR20;
			R21 = inR21;
			R22 = inR22;
			Tz = inTz;
			Px = inPx;
			Py = inPy;
			Pz = inPz;
			Si = inSi;
		}

		/// <summary>
		/// This function defines a 3D translation matrix.
		/// </summary>
		/// <remarks>
		/// The matrix must be defined from the translation vector. The other 
		/// matrix values must be null, except those on the diagonal, which must be 1.
		/// </remarks>
		/// <param name="inVector">
		/// Translation vector.
		/// </param>
		public void SetTranslation(Vector3D inVector)
		{
			// All 16 fields are overwritten, so any earlier rotation is lost.
			R00 = 1;
			R01 = 0;
			R02 = 0;
			R10 = 0;
			R11 = 1;
			R12 = 0;
			R20 = 0;
			R21 = 0;
			R22 = 1;

			Tx = inVector.X;
			Ty = inVector.Y;
			Tz = inVector.Z;

			Px = 0;
			Py = 0;
			Pz = 0;
			Si = 1;
		}

		/// <summary>
		/// This function defines a 3D rotation matrix.
		/// </summary>
		/// <remarks>
		/// The matrix must be defined from the rotation axis and angle.
		/// </remarks>
		/// <param name="inAxis">
		/// Axis of rotation.
		/// </param>
		/// <param name="inAngle">
		/// Rotation angle, expressed in radians.
		/// </param>
		public void SetRotation(Axis3D inAxis, double inAngle)
		{
			// Rodrigues' formula assumes a unit direction. A Direction3D built through its
			// constructor is normalized, but its public fields can be changed afterwards.
			var x = inAxis.Direction.X;
			var y = inAxis.Direction.Y;
			var z = inAxis.Direction.Z;

			var cos = Math.Cos(inAngle);
			var omcos = 1 - cos;
			var sin = Math.Sin(inAngle);

			// These shared products each appear twice in the matrix, with the sine term added in
			// one place and subtracted in the other.
			var xymcos = x * y * omcos;
			var xzmcos = x * z * omcos;
			var yzmcos = y * z * omcos;

			var xsin = x * sin;
			var ysin = y * sin;
			var zsin = z * sin;

			// This is the rotation by the angle about the axis, following the right-hand rule.
			// Example: for axis Z and 90°, R01 = -1 and R10 = 1, so X maps to Y.
			R00 = x * x * omcos + cos;
			R01 = xymcos - zsin;
			R02 = xzmcos + ysin;

			R10 = xymcos + zsin;
			R11 = y * y * omcos + cos;
			R12 = yzmcos - xsin;

			R20 = xzmcos - ysin;
			R21 = yzmcos + xsin;
			R22 = z * z * omcos + cos;

			// T = O - R*O keeps the axis origin fixed, so points on the axis do not move.
			Tx = inAxis.Origin.X - R00 * inAxis.Origin.X - R01 * inAxis.Origin.Y - R02 * inAxis.Origin.Z;
			Ty = inAxis.Origin.Y - R10 * inAxis.Origin.X - R11 * inAxis.Origin.Y - R12 * inAxis.Origin.Z;
			Tz = inAxis.Origin.Z - R20 * inAxis.Origin.X - R21 * inAxis.Origin.Y - R22 * inAxis.Origin.Z;

			// The bottom row is (0, 0, 0, 1), which keeps the transform affine.
			Px = 0;
			Py = 0;
			Pz = 0;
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
		public double R02;
	
		/// <summary>
		/// This member gets the element (0,3) of the transformation matrix.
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
		public double R12;
	
		/// <summary>
		/// This member gets the element (1,3) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Ty;
	
		/// <summary>
		/// This member gets the element (2,0) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R20;
	
		/// <summary>
		/// This member gets the element (2,1) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R21;
	
		/// <summary>
		/// This member gets the element (2,2) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double R22;
	
		/// <summary>
		/// This member gets the element (2,3) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Tz;
	
		/// <summary>
		/// This member gets the element (3,0) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Px;
	
		/// <summary>
		/// This member gets the element (3,1) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Py;
	
		/// <summary>
		/// This member gets the element (3,2) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Pz;
	
		/// <summary>
		/// This member gets the element (3,3) of the transformation matrix.
		/// </summary>
		[DataMember]
		public double Si;
	}
}
