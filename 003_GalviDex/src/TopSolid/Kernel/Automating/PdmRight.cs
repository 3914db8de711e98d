using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Permission rights available on PDM objects.
    /// </summary>
    [ComVisible(true)]
    public enum PdmRight
    {
        /// <summary>
        /// Administrate rights.
        /// </summary>
        Administrate = 0,

        /// <summary>
        /// Create rights.
        /// </summary>
        Create = 1,

        /// <summary>
        /// Read rights.
        /// </summary>
        Read = 2,

        /// <summary>
        /// Modify Content (Data) rights.
        /// </summary>
        Modify = 3,

        /// <summary>
        /// Modify Reference rights.
        /// </summary>
        ModifyReferences = 4,

        /// <summary>
        /// Export rights.
        /// </summary>
        Export = 5,

        /// <summary>
        /// Delete rights.
        /// </summary>
        Delete = 6,

        /// <summary>
        /// Rights to manipulate Life Cycle steps.
        /// </summary>
        LifeCycleStateChange = 7,

        /// <summary>
        /// Publish to ERP rights.
        /// </summary>
        PublishToERP = 8,
    }
}
