using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about PDM object.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct PdmObjectId
	{
		/// <summary>
		/// Constant representing a empty PDM object identifier.
		/// </summary>
		public static readonly PdmObjectId Empty = new PdmObjectId(null);

		/// <summary>
		/// Initializes a new instance of the <see cref="PdmObjectId"/> structure.
		/// </summary>
		/// <param name="inPdmObjectId">The PDM object identifier.</param>
		public PdmObjectId(string inPdmObjectId) => pdmObjectId = string.IsNullOrEmpty(inPdmObjectId) ? null : inPdmObjectId;

		/// <summary>
		/// The PDM object id.
		/// </summary>
		[DataMember]
		private string pdmObjectId;

		/// <summary>
		/// Gets the PDM object identifier.
		/// </summary>
		public string Id => pdmObjectId;

		/// <summary>
		/// Tests whether the PDM object identifier is empty.
		/// </summary>
		public bool IsEmpty => pdmObjectId == null;
	}
}
