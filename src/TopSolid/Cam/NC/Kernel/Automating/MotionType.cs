using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// The different possible type for MotionType
	/// </summary>
	/// <Empty>None is not defined</Empty>
	/// <ThreeAxis>ThreeAxis</ThreeAxis>
	/// <FourAxisAxial>FourAxisAxial</FourAxisAxial>
	/// <FourAxisRadial>FourAxisRadial</FourAxisRadial>
	/// <FiveAxis>FiveAxis</FiveAxis>
	[DataContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public enum MotionType
	{
		/// <summary>
		/// Unclassified value.
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// MotionType.ThreeAxis;
		/// </summary>
		[EnumMember]
		ThreeAxis = 1,
		/// <summary>
		/// MotionType.FourAxisAxial;
		/// </summary>
		[EnumMember]
		FourAxisAxial = 2,
		/// <summary>
		/// FourAxisRadial is fixed at 3 because COM clients pass this number, so it must not change
		/// when members are added or reordered.
		/// </summary>
		[EnumMember]
		FourAxisRadial = 3,
		/// <summary>
		/// FiveAxis is the last member, at 4. New members go after it with a higher value.
		/// </summary>
		[EnumMember]
		FiveAxis = 4
	};
}
