/*
 * Wraps a project folder id string as a serialisable value in which a null string and an empty
 * string both mean empty.
 */
namespace TopSolid.Kernel.Automating
{
    [AvailableSinceVersion(7, 9, 0, 0)]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct PdmProjectFolderId
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        string pdmProjectFolderId;

        public PdmProjectFolderId(string pdmProjectFolderId)
        {
            // Folding "" into null leaves one empty state, e.g. new PdmProjectFolderId("").IsEmpty
            // is true and Id returns null.
            this.pdmProjectFolderId = string.IsNullOrEmpty(pdmProjectFolderId) ? null : pdmProjectFolderId;
        }

        public static readonly PdmProjectFolderId Empty = new PdmProjectFolderId(null);

        /// <title>Id</title>
        public string Id
        {
            get { return pdmProjectFolderId; }
        }

        /// <title>Is Empty</title>
        public bool IsEmpty
        {
            get { return pdmProjectFolderId == null; }
        }
    }
}
