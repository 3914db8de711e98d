using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Faces division type enumeration.
	/// </summary>
	[DataContract]
	[AvailableSinceVersion(7, 10, 301, 180)]
	[ComVisible(true)]
	public enum FacesDivisionType
	{
		/// <summary>
		/// Defines no particular conditions.
		/// </summary>
		[EnumMember]
		None = 0,

		/// <summary>
		/// Defines a minimum division.
		/// </summary>
		[EnumMember]
		Minimum = 1,

		/// <summary>
		/// Defines division into boxes columns.
		/// </summary>
		[EnumMember]
		Columns = 2,

		/// <summary>
		/// Defines division into a grid.
		/// </summary>
		[EnumMember]
		Grid = 3,
	}
}
