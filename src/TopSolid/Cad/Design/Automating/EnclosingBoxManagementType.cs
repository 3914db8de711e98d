using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
  /// <summary>
  /// Define how enclosing box is generated.
  /// </summary>
  [DataContract]
  [AvailableSinceVersion( 7, 10, 0, 0 )]
  [ComVisible( true )]
  public enum EnclosingBoxManagementType
  {
		/// <summary>
		/// No box.
		/// </summary>
		[EnumMember]
		None,

    /// <summary>
    /// Box is defined manually.
    /// </summary>
    [EnumMember]
	  Manual,

    /// <summary>
    /// box is aligned with a feature dependent linked reference.
    /// </summary>
    [EnumMember]
	  Aligned,

    /// <summary>
    /// Minimal box is generated.
    /// </summary>
    [EnumMember]
    Minimal,
  }
}
