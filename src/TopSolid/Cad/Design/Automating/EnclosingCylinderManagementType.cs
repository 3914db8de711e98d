using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Define how enclosing cylinder is generated.
	/// </summary>
	[DataContract]
	[AvailableSinceVersion(7, 10, 0, 0)]
	[ComVisible(true)]
	public enum EnclosingCylinderManagementType
	{
	}
}
