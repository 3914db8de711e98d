using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TopSolid.Cad.Design.Automating;
using TopSolid.Kernel.Automating;
using TopSolid.Kernel.Automating.Generic;
namespace TopSolid.Cad.Design.Automating
{
    /// <summary>
    /// IsReference is needed because a child's parentRow points back to the row holding it in rows.
    /// Without it that cycle would make serialization fail.
    /// </summary>
    [DataContract(IsReference = true)]
    [ComVisible(true)]
    public class BomRow
    {
        [DataMember]
        private List<string> cells;
        [DataMember]
        private List<BomRow> rows;
        [DataMember]
        private BomRow parentRow;

        public BomRow()
        {
        }

        /// <summary>
        /// The lists are stored as given, not copied, so later changes by the caller show through
        /// Cells and Rows.
        /// </summary>
        public BomRow(List<string> inCells, List<BomRow> inRows, BomRow inParentRow)
        {
            cells = inCells;
            rows = inRows;
            parentRow = inParentRow;
        }

        public List<string> Cells
        {
            get { return cells; }
        }

        public List<BomRow> Rows
        {
            get { return rows; }
        }

        public BomRow ParentRow
        {
            get { return parentRow; }
        }
    }

    /// <summary>
    /// There is no parameterless constructor; the data contract serializer builds instances without
    /// calling one.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    public class BomRoot
    {
        [DataMember]
        private List<string> columns;
        [DataMember]
        private List<BomRow> rows;

        /// <summary>
        /// The lists are kept by reference, as in BomRow.
        /// </summary>
        public BomRoot(List<string> inColumns, List<BomRow> inRows)
        {
            columns = inColumns;
            rows = inRows;
        }

        public List<string> Columns
        {
            get { return columns; }
        }

        public List<BomRow> Rows
        {
            get { return rows; }
        }
    }

    /// <summary>
    /// TopSolid Design host instance main interface.
    /// </summary>
    [AvailableSinceVersion(7, 10, 0, 0)]
    [ComVisible(true)]
    public class TopSolidDesignHostInstance
    {
        #region Constructors

        /// <summary>
        /// Creates a TopSolid design host instance from a TopSolid host instance.
        /// </summary>
        public TopSolidDesignHostInstance(TopSolidHostInstance inTopSolidHostInstance)
        {
            topSolidHostInstance = inTopSolidHostInstance;
        }

        #endregion

        /// <summary>
        /// Is the TopSolid design host connected?
        /// </summary>
        public bool IsConnected
        {
            // Only parts is tested, because Connect sets every channel together and Disconnect
            // clears them together.
            get { return parts != null; }
        }

        /// <summary>
        /// TopSolid design parts automation.
        /// </summary>
        public IParts Parts
        {
            // Each service getter returns null rather than throwing while the host is
            // disconnected.
            get { return parts == null ? null : parts.Service; }
        }

        /// <summary>
        /// TopSolid design assemblies automation.
        /// </summary>
        public IAssemblies Assemblies
        {
            get { return assemblies == null ? null : assemblies.Service; }
        }

        /// <summary>
        /// TopSolid design representations automation.
        /// </summary>
        public IRepresentations Representations
        {
            get { return representations == null ? null : representations.Service; }
        }

        /// <summary>
        /// TopSolid design mechanisms automation.
        /// </summary>
        public IMechanisms Mechanisms
        {
            get { return mechanisms == null ? null : mechanisms.Service; }
        }

        /// <summary>
        /// TopSolid design simulations automation.
        /// </summary>
        public ISimulations Simulations
        {
            get { return simulations == null ? null : simulations.Service; }
        }

        /// <summary>
        /// TopSolid design tools automation.
        /// </summary>
        public ITools Tools
        {
            get { return tools == null ? null : tools.Service; }
        }

        /// <summary>
        /// TopSolid design unfoldings automation.
        /// </summary>
        public IUnfoldings Unfoldings
        {
            get { return unfoldings == null ? null : unfoldings.Service; }
        }

        /// <summary>
        /// Connect host to TopSolid.
        /// </summary>
        public void Connect()
        {
            // Each service gets its own channel over the same host instance. Calling this again
            // replaces the channels without disposing the old ones.
            parts = new HostChannel<IParts>(topSolidHostInstance);
            assemblies = new HostChannel<IAssemblies>(topSolidHostInstance);
            representations = new HostChannel<IRepresentations>(topSolidHostInstance);
            mechanisms = new HostChannel<IMechanisms>(topSolidHostInstance);
            simulations = new HostChannel<ISimulations>(topSolidHostInstance);
            tools = new HostChannel<ITools>(topSolidHostInstance);
            unfoldings = new HostChannel<IUnfoldings>(topSolidHostInstance);
        }

        /// <summary>
        /// Disconnect host from TopSolid.
        /// </summary>
        public void Disconnect()
        {
            // Makes a second Disconnect, or one made before Connect, do nothing.
            if (!IsConnected)
                return;

            // Each channel is disposed and then nulled, so that IsConnected and the getters report
            // the disconnected state.
            parts.Dispose();
            parts = null;

            assemblies.Dispose();
            assemblies = null;

            representations.Dispose();
            representations = null;

            mechanisms.Dispose();
            mechanisms = null;

            simulations.Dispose();
            simulations = null;

            tools.Dispose();
            tools = null;

            unfoldings.Dispose();
            unfoldings = null;
        }

        private TopSolidHostInstance topSolidHostInstance;
        private HostChannel<IParts> parts;
        private HostChannel<IAssemblies> assemblies;
        private HostChannel<IRepresentations> representations;
        private HostChannel<IMechanisms> mechanisms;
        private HostChannel<ISimulations> simulations;
        private HostChannel<ITools> tools;
        private HostChannel<IUnfoldings> unfoldings;
    }

    /// <summary>
    /// TopSolid design host main interface.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public static class TopSolidDesignHost
    {
        #region Private Variables
        private static TopSolidDesignHostInstance hostInstance;
        #endregion Private Variables

        #region Constructors
        /// <summary>
        /// Creates a TopSolid host.
        /// </summary>
        static TopSolidDesignHost()
        {
            // Runs on first use of this class and binds it to TopSolidHost.HostInstance as it is
            // at that moment.
            hostInstance = new TopSolidDesignHostInstance(TopSolidHost.HostInstance);
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// TopSolid design host instance.
        /// </summary>
        public static TopSolidDesignHostInstance HostInstance
        {
            get { return hostInstance; }
        }

        /// <summary>
        /// Is the TopSolid design host connected?
        /// </summary>
        public static bool IsConnected
        {
            // Every static member forwards to the single shared instance.
            get { return hostInstance.IsConnected; }
        }

        /// <summary>
        /// TopSolid design parts automation.
        /// </summary>
        public static IParts Parts
        {
            get { return hostInstance.Parts; }
        }

        /// <summary>
        /// TopSolid design assemblies automation.
        /// </summary>
        public static IAssemblies Assemblies
        {
            get { return hostInstance.Assemblies; }
        }

        /// <summary>
        /// TopSolid design representations automation.
        /// </summary>
        public static IRepresentations Representations
        {
            get { return hostInstance.Representations; }
        }

        /// <summary>
        /// TopSolid design mechanisms automation.
        /// </summary>
        public static IMechanisms Mechanisms
        {
            get { return hostInstance.Mechanisms; }
        }

        /// <summary>
        /// TopSolid design simulations automation.
        /// </summary>
        public static ISimulations Simulations
        {
            get { return hostInstance.Simulations; }
        }

        /// <summary>
        /// TopSolid design tools automation.
        /// </summary>
        public static ITools Tools
        {
            get { return hostInstance.Tools; }
        }

        /// <summary>
        /// TopSolid design unfoldings automation.
        /// </summary>
        public static IUnfoldings Unfoldings
        {
            get { return hostInstance.Unfoldings; }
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
