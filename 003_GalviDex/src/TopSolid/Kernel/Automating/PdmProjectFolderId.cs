using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Defines a project id.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 9, 0, 0)]
    [ComVisible(true)]
    public struct PdmProjectFolderId
    {
        /// <summary>
        /// Creates a project id from a string identifier.
        /// </summary>
        public PdmProjectFolderId(string pdmProjectFolderId)
        {
            // A null or empty string both become null, so IsEmpty treats them alike.
            this.pdmProjectFolderId = string.IsNullOrEmpty(pdmProjectFolderId) ? null : pdmProjectFolderId;
        }

        /// <summary>
        /// Project id as a string.
        /// </summary>
        public string Id
        {
            get { return pdmProjectFolderId; }
        }

        /// <summary>
        /// Indicates whether the id empty.
        /// </summary>
        public bool IsEmpty
        {
            // Empty means the stored string is null, which covers both null and empty input.
            get { return pdmProjectFolderId == null; }
        }

        /// <summary>
        /// An empty project id.
        /// </summary>
        public static readonly PdmProjectFolderId Empty = new PdmProjectFolderId(null);

        /// <summary>
        /// Serialized as the normalised value, so empty input travels as null.
        /// </summary>
        [DataMember]
        private string pdmProjectFolderId;
    }
}
