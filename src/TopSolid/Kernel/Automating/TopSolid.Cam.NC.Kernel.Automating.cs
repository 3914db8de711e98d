using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Indicates from which release a feature was available.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface)]
	[ComVisible(true)]
	public class AvailableSinceVersionAttribute : Attribute
	{
		/// <summary>
		/// Instantiates an attribute of available since feature release.
		/// </summary>
		/// <param name="inMajor">The major release number.</param>
		/// <param name="inMinor">The minor release number.</param>
		/// <param name="inBuild">The build release number.</param>
		/// <param name="inRevision">The revision release number.</param>
		public AvailableSinceVersionAttribute(int inMajor, int inMinor, int inBuild, int inRevision)
		{
			version = (inMajor*100+inMinor)*1000*1000+inBuild*1000+inRevision;
		}

		/// <summary>
		/// Instantiates an attribute of available since feature release, with revision 0.
		/// </summary>
		public AvailableSinceVersionAttribute(int inMajor, int inMinor, int inBuild) : this(inMajor, inMinor, inBuild, 0) {}

		/// <summary>
		/// Instantiates an attribute of available since feature release, with build and revision 0.
		/// </summary>
		public AvailableSinceVersionAttribute(int inMajor, int inMinor) : this(inMajor, inMinor, 0, 0) {}
		
		/// <summary>
		/// Gets the version number of the building.
		/// Format is majorminor.build.revision.
		/// </summary>
		public int Version
		{get{return version;}}
		
		/// <summary>
		/// Gets the version number of the building.
		/// Format is majorminor.build.revision.
		/// </summary>
		public string VersionText
		{
			get
			{
				int version = this.version;
				// Reverses the packing: major sits above 10^8, minor in the next two digits, then
				// three digits each for build and revision.
				int major = version/100000000;
				version -= (major*100000000);
				int minor = version/1000000;
				version -= (minor*1000000);
				int build = version/1000;
				version -= (build*1000);
				int revision = version;
				return String.Format(CultureInfo.InvariantCulture, "{0}.{1:D2}.{2:D3}.{3:D3}", major, minor, build, revision);
			}
		}

		int version = 0;
	}
}

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Struct Axis3D contains an 3d axis.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct Axis3D
	{
		/// <summary>
		/// Constructs a 3D axis from its origin and direction.
		/// </summary>
		/// <param name="inOrigin">The origin of the 3D axis.</param>
		/// <param name="inDirection">The direction of the 3D axis.</param>
		public Axis3D(Point3D inOrigin, Direction3D inDirection)
		{
			// Both fields are public and mutable and are not normalised, so the direction is
			// stored exactly as given.
			Origin = inOrigin;
			Direction = inDirection;
		}

		/// <summary>
		/// The origin of the 3D axis.
		/// </summary>
		[DataMember]
		public Point3D Origin;
		
		/// <summary>
		/// The direction of the 3D axis.
		/// </summary>
		[DataMember]
		public Direction3D Direction;

		/// <summary>
		/// The OX 3D axis.
		/// </summary>
		public readonly static Axis3D OX = new Axis3D(Point3D.P0, Direction3D.DX);
		/// <summary>
		/// The OY 3D axis.
		/// </summary>
		public readonly static Axis3D OY = new Axis3D(Point3D.P0, Direction3D.DY);
		/// <summary>
		/// The OZ 3D axis.
		/// </summary>
		public readonly static Axis3D OZ = new Axis3D(Point3D.P0, Direction3D.DZ);
	}
}
