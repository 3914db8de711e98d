using System.Linq;
using System.Runtime.InteropServices;
using TopSolid.Cad.Drafting.Automating;
using TopSolid.Kernel.Automating;
using TopSolid.Kernel.Automating.Generic;
namespace TopSolid.Cad.Drafting.Automating
{
    /// <summary>
    /// TopSolid Drafting host instance main interface.
    /// </summary>
    [AvailableSinceVersion(7, 10, 0, 0)]
    [ComVisible(true)]
    public class TopSolidDraftingHostInstance
    {
        /// <summary>
        /// Creates a TopSolid drafting host instance from a TopSolid host instance.
        /// </summary>
        /// <param name="inTopSolidHostInstance">TopSolid host instance</param>
        public TopSolidDraftingHostInstance(TopSolidHostInstance inTopSolidHostInstance)
        {
            topSolidHostInstance = inTopSolidHostInstance;
        }

        /// <summary>
        /// Is the TopSolid drafting host connected?
        /// </summary>
        public bool IsConnected
        {
            // Connection state is simply whether the channel exists.
            get { return draftings != null; }
        }

        /// <summary>
        /// TopSolid drafting automation.
        /// </summary>
        public IDraftings Draftings
        {
            get { return draftings == null ? null : draftings.Service; }
        }

        /// <summary>
        /// Connect host to TopSolid.
        /// </summary>
        public void Connect()
        {
            // Opens the drafting channel over the shared host instance. Calling this again
            // replaces the channel without disposing the old one.
            draftings = new HostChannel<IDraftings>(topSolidHostInstance);
        }

        /// <summary>
        /// Disconnect host from TopSolid.
        /// </summary>
        public void Disconnect()
        {
            // A repeated Disconnect, or one made before Connect, returns without touching
            // anything.
            if (!IsConnected)
                return;

            // Nulling after Dispose is what flips IsConnected back to false.
            draftings.Dispose();
            draftings = null;
        }

        private TopSolidHostInstance topSolidHostInstance;
        private HostChannel<IDraftings> draftings;
    }

    /// <summary>
    /// TopSolid Drafting host main interface.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public static class TopSolidDraftingHost
    {
        #region Private Variables
        private static TopSolidDraftingHostInstance hostInstance;
        #endregion Private Variables

        #region Constructors
        /// <summary>
        /// Creates a TopSolid drafting host.
        /// </summary>
        static TopSolidDraftingHost()
        {
            // Initialised lazily on first access, from the kernel host instance of that moment.
            hostInstance = new TopSolidDraftingHostInstance(TopSolidHost.HostInstance);
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// TopSolid drafting host instance.
        /// </summary>
        public static TopSolidDraftingHostInstance HostInstance
        {
            get { return hostInstance; }
        }

        /// <summary>
        /// Is the TopSolid drafting host connected?
        /// </summary>
        public static bool IsConnected
        {
            // The static members all delegate to the one shared instance.
            get { return hostInstance.IsConnected; }
        }

        /// <summary>
        /// TopSolid drafting automation.
        /// </summary>
        public static IDraftings Draftings
        {
            get { return hostInstance.Draftings; }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Connect host to TopSolid.
        /// </summary>
        public static void Connect()
        {
            hostInstance.Connect();
        }

        /// <summary>
        /// Disconnect host from TopSolid.
        /// </summary>
        public static void Disconnect()
        {
            hostInstance.Disconnect();
        }

        #endregion Methods
    }
}
