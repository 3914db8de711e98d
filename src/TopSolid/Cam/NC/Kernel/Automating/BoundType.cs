using System.Runtime.InteropServices;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// The type of the bound.
	/// </summary>
	[ComVisible(true)]
	public enum BoundType
	{
		/// <summary>
		/// No bound defined.
		/// </summary>
		None,

		/// <summary>
		/// A value bound.
		/// </summary>
		Value,

		/// <summary>
		/// An incremental value bound.
		/// </summary>
		IncrementalValue,

		/// <summary>
		/// A bound defined by a point.
		/// </summary>
		Point,

		/// <summary>
		/// Defined in relation with the part finish.
		/// </summary>
		Finish,

		/// <summary>
		/// Defined in relation with the part stock.
		/// </summary>
		Stock,

		/// <summary>
		/// Defined automatically.
		/// </summary>
		Automatic,

		/// <summary>
		/// Defined in relation with the shape defining the safety volume.
		/// </summary>
		SafetyShape,

		/// <summary>
		/// Defined in relation with a direct point.
		/// </summary>
		Direct,
	}
}
