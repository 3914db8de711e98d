using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about PDM major revision.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct PdmMajorRevisionId
	{
		/// <summary>
		/// Constant representing a empty PDM major revision identifier.
		/// </summary>
		public static readonly PdmMajorRevisionId Empty = new PdmMajorRevisionId(null);

		/// <summary>
		/// Initializes a new instance of the <see cref="PdmMajorRevisionId"/> structure.
		/// </summary>
		/// <param name="inPdmMajorRevisionId">The PDM major revision identifier.</param>
		public PdmMajorRevisionId(string inPdmMajorRevisionId) => pdmMajorRevisionId = string.IsNullOrEmpty(inPdmMajorRevisionId) ? null : inPdmMajorRevisionId;

		/// <summary>
		/// The PDM major revision id.
		/// </summary>
		[DataMember]
		private string pdmMajorRevisionId;

		/// <summary>
		/// Gets the PDM major revision identifier.
		/// </summary>
		public string Id => pdmMajorRevisionId;

		/// <summary>
		/// Tests whether the PDM major revision identifier is empty.
		/// </summary>
		public bool IsEmpty => pdmMajorRevisionId == null;
	}
}
