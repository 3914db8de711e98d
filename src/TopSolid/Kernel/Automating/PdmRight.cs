using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Enumeration of security rights.
    /// </summary>
    [ComVisible(true)]
    public enum PdmRight
    {
        /// <summary>
        /// Right to delete the file, very privileged and also grant all rights to itself.
        /// </summary>
        Administrate = 0,

        /// <summary>
        /// Right to create file.
        /// </summary>
        Create,

        /// <summary>
        /// Right to read file.
        /// </summary>
        Read,

        /// <summary>
        /// Right to change the file.
        /// </summary>
        Modify,

        /// <summary>
        /// Right to change references.
        /// </summary>
        ModifyReferences,

        /// <summary>
        /// Right to export file, also include export right inheritance.
        /// </summary>
        Export,

        /// <summary>
        /// Right to delete file.
        /// </summary>
        Delete,

        /// <summary>
        /// Right to change life cycle.
        /// </summary>
        LifeCycleStateChange,

        /// <summary>
        /// Right to publish to ERP.
        /// </summary>
        PublishToERP
    }
}
