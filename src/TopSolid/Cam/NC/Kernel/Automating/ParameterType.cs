using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// The different possible type for ParameterType
	/// </summary>
	/// <Empty>Unclassified</Empty>
	/// <Empty>Boolean</Empty>
	/// <Integer>Integer</Integer>
	/// <Real>Real</Real>
	/// <Bound>Bound</Bound>
	/// <Text>Text</Text>
	/// <Geometry>Geometry</Geometry>
	/// <Tool>Tool</Tool>
	/// <Element>Element</Element>
	/// <AxisPosition>AxisPosition</AxisPosition>
	/// <Untyped>Untyped</Untyped>
	[DataContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public enum ParameterType
	{
		/// <summary>
		/// Unclassified value.
		/// </summary>
		[EnumMember]
		Unclassified = -1,
		/// <summary>
		/// ParameterType.Boolean;
		/// </summary>
		[EnumMember]
		Boolean = 0,
		/// <summary>
		/// ParameterType.Integer;
		/// </summary>
		[EnumMember]
		Integer = 1,
		/// <summary>
		/// ParameterType.Real;
		/// </summary>
		[EnumMember]
		Real = 2,
		/// <summary>
		/// ParameterType.Bound;
		/// </summary>
		[EnumMember]
		Bound = 3,
		/// <summary>
		/// Text and the later members have explicit values because COM clients pass the number.
		/// Renumbering them would break those callers.
		/// </summary>
		[EnumMember]
		Text = 4,
		[EnumMember]
		Geometry = 5,
		/// <summary>
		/// Tool keeps 6; add new members only after Untyped.
		/// </summary>
		[EnumMember]
		Tool = 6,
		[EnumMember]
		Element = 7,
		[EnumMember]
		AxisPosition = 8,
		/// <summary>
		/// Untyped is the highest value, 9. Because Unclassified is -1, a zero value means Boolean,
		/// not unset.
		/// </summary>
		[EnumMember]
		Untyped = 9
	};
}
