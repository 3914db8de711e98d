using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Curve parametric approximation type enumeration.
	/// </summary>
	[DataContract]
	[AvailableSinceVersion(7, 10, 301, 180)]
	[ComVisible(true)]
	public enum CurveParametricApproximationType
	{
		/// <summary>
		/// Defines no approximation.
		/// </summary>
		[EnumMember]
		None = 0,

		/// <summary>
		/// Defines a free parametric approximation.
		/// </summary>
		[EnumMember]
		Free = 1,

		/// <summary>
		/// Defines a local parametric approximation.
		/// </summary>
		[EnumMember]
		Local = 2,

		/// <summary>
		/// Defines an arc length parametric approximation.
		/// </summary>
		[EnumMember]
		ArcLength = 3,
	}
}
