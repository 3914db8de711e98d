using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Define kinds of joints in mechanisms.
	/// </summary>
	[DataContract]
	[AvailableSinceVersion(7, 10, 0, 0)]
	[ComVisible(true)]
	public enum JointType
	{
	}
}
