using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about PDM minor revision.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct PdmMinorRevisionId
	{
		/// <summary>
		/// Constant representing a empty PDM minor revision identifier.
		/// </summary>
		public static readonly PdmMinorRevisionId Empty = new PdmMinorRevisionId(null);

		/// <summary>
		/// Initializes a new instance of the <see cref="PdmMinorRevisionId"/> structure.
		/// </summary>
		/// <param name="inPdmMinorRevisionId">The PDM minor revision identifier.</param>
		public PdmMinorRevisionId(string inPdmMinorRevisionId) => pdmMinorRevisionId = string.IsNullOrEmpty(inPdmMinorRevisionId) ? null : inPdmMinorRevisionId;

		/// <summary>
		/// The PDM minor revision id.
		/// </summary>
		[DataMember]
		private string pdmMinorRevisionId;

		/// <summary>
		/// Gets the PDM minor revision identifier.
		/// </summary>
		public string Id => pdmMinorRevisionId;

		/// <summary>
		/// Tests whether the PDM minor revision identifier is empty.
		/// </summary>
		public bool IsEmpty => pdmMinorRevisionId == null;
	}
}
