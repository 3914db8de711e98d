using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// The different possible type for CurveType
	/// </summary>
	/// <Empty>Unclassified</Empty>
	/// <Empty>None</Empty>
	/// <Line>Line</Line>
	/// <Circle>Circle</Circle>
	/// <Ellipse>Ellipse</Ellipse>
	/// <BSpline>BSpline</BSpline>
	[DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public enum CurveType
	{
		/// <summary>
		/// Unclassified value.
		/// </summary>
		[EnumMember]
		Unclassified = -1,
		/// <summary>
		/// CurveType.None;
		/// </summary>
		[EnumMember]
		None,
		/// <summary>
		/// CurveType.Line;
		/// </summary>
		[EnumMember]
		Line,
		/// <summary>
		/// CurveType.Circle;
		/// </summary>
		[EnumMember]
		Circle,
		/// <summary>
		/// CurveType.Ellipse;
		/// </summary>
		[EnumMember]
		Ellipse,
		/// <summary>
		/// CurveType.BSpline;
		/// </summary>
		[EnumMember]
		BSpline
	};
}
