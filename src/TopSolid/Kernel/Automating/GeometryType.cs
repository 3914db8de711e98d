using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// The different possible type for GeometryType
	/// </summary>
	/// <Empty>Unclassified</Empty>
	/// <Empty>None</Empty>
	/// <Point>Point</Point>
	/// <Axis>Axis</Axis>
	/// <Plane>Plane</Plane>
	/// <Frame>Frame</Frame>
	/// <Transform>Transform</Transform>
	/// <Deformation>Deformation</Deformation>
	/// <Pattern>Pattern</Pattern>
	/// <Sketch>Sketch</Sketch>
	/// <Shape>Shape</Shape>
	[DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public enum GeometryType
	{
		/// <summary>
		/// Unclassified value.
		/// </summary>
		[EnumMember]
		Unclassified = -1,
		/// <summary>
		/// GeometryType.None;
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// GeometryType.Point;
		/// </summary>
		[EnumMember]
		Point,
		/// <summary>
		/// GeometryType.Axis;
		/// </summary>
		[EnumMember]
		Axis,
		/// <summary>
		/// GeometryType.Plane;
		/// </summary>
		[EnumMember]
		Plane,
		/// <summary>
		/// GeometryType.Frame;
		/// </summary>
		[EnumMember]
		Frame,
		/// <summary>
		/// GeometryType.Transform;
		/// </summary>
		[EnumMember]
		Transform,
		/// <summary>
		/// GeometryType.Deformation;
		/// </summary>
		[EnumMember]
		Deformation,
		/// <summary>
		/// GeometryType.Pattern;
		/// </summary>
		[EnumMember]
		Pattern,
		/// <summary>
		/// GeometryType.Sketch;
		/// </summary>
		[EnumMember]
		Sketch,
		/// <summary>
		/// GeometryType.Shape;
		/// </summary>
		[EnumMember]
		Shape
	};
}
