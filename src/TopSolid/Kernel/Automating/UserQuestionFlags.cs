/*
 * Bit flags, each a distinct power of two, that are OR-ed together to say which answers a user
 * question permits; None sets no option.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	[DataContract]
	[AvailableSinceVersion(7, 7, 0, 0)]
	[Flags]
	[ComVisible(true)]
	public enum UserQuestionFlags
	{
		[EnumMember]
		None = 0,
		[EnumMember]
		AllowsEmpty = 1,
		[EnumMember]
		AllowsCreation = 2,
		[EnumMember]
		AllowsPrevious = 4,
		[EnumMember]
		AllowsNext = 8
	}
}
