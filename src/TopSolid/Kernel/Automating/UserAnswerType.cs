/*
 * Codes the answer to a user question as Cancel, Ok or Previous; Cancel, being zero, is also the
 * default.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	[DataContract]
	[AvailableSinceVersion(7, 7, 0, 0)]
	[ComVisible(true)]
	public enum UserAnswerType
	{
		[EnumMember]
		Cancel = 0,
		[EnumMember]
		Ok = 1,
		[EnumMember]
		Previous = 2
	}
}
