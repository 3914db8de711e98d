using System;
using System.Runtime.InteropServices;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// the class specific to TopSolid'Host and TopSolid'Cam contains all the elements to handle the inter-process and remote communication
    /// </summary>
    /// <suir_can_execute>true</suir_can_execute>
    /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
    /// <suir_is_obsolete>false</suir_is_obsolete>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public static class TopSolidHost
    {
        /// <summary>
        /// Occurs when the TopSolid host process exits.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static event EventHandler Exited;

        /// <summary>
        /// Linear precision in topSolid (1e-8)
        /// </summary>
        public const double LinearPrecision = 1e-8;

        /// <summary>
        /// Angular precision in TopSolid (1e-8)
        /// </summary>
        public const double AngularPrecision = 1e-8;

        /// <summary>
        /// The static constructor creates the single shared instance before any member is used, so
        /// every static property forwards to it.
        /// </summary>
        static TopSolidHost()
        {
            hostInstance = new TopSolidHostInstance();
            // This handler is subscribed once and never removed, so Exited can fire for the whole
            // life of the process.
            hostInstance.Exited += process_Exited;
        }

        /// <summary>
        /// Raises the Exited event
        /// </summary>
        static void process_Exited(object inSender, EventArgs inE)
        {
            // Copying the delegate to a local first would avoid a race if the last handler
            // unsubscribes between the check and the call. Both arguments are null, so handlers
            // cannot tell which instance exited.
            if (Exited != null)
                Exited(null, null);
        }

        /// <summary>
        /// Every static member below forwards to this instance; assigning it only in the static
        /// constructor keeps it non-null.
        /// </summary>
        private static TopSolidHostInstance hostInstance;

        /// <summary>
        /// Returns the default host instance.
        /// </summary>
        /// <suir_can_execute>false</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static TopSolidHostInstance HostInstance
        {
            get { return hostInstance; }
        }

        /// <summary>
        /// Defines the pipe name to be used for the inter-process communication. 
        /// </summary>
        /// <suir_can_execute>false</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static string PipeName
        {
            // Changing this affects the pipe endpoint that later HostChannel instances build.
            get { return hostInstance.PipeName; }
            set { hostInstance.PipeName = value; }
        }

        /// <summary>
        /// Returns the IP address or name (both can be used) of the machine where the TopSolid host is running.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static string HostAddress
        {
            // A null value here means HostChannel uses a local named pipe.
            get { return hostInstance.HostAddress; }
        }

        /// <summary>
        /// Returns the TCP port number used to communicate with the Host.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static int HostPort
        {
            get { return hostInstance.HostPort; }
        }

        /// <summary>
        /// Returns returns the IP address or name of the local machine to communicate with the host.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static string ClientAddress
        {
            get { return hostInstance.ClientAddress; }
        }

        /// <summary>
        /// Returns the TCP port number used by the local machine to communicate with the Host.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static int ClientPort
        {
            get { return hostInstance.ClientPort; }
        }

        /// <summary>
        /// Returns the custom client name if it was defined in the Connect function
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static string ClientName
        {
            get { return hostInstance.ClientName; }
        }

        /// <summary>
        /// Determines if the communication with the host is established or not.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static bool IsConnected
        {
            get { return hostInstance.IsConnected; }
        }

        /// <summary>
        /// Returns the version number of this client as an encoded integer.
        /// </summary>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_can_execute>true</suir_can_execute>
        public static int ClientVersion
        {
            get { return ParseVersion("7.10.300.128"); }
        }

        /// <summary>
        /// Returns the version number of the host as an encoded integer.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static int Version
        {
            get { return hostInstance.Version; }
        }

        /// <summary>
        /// Returns link to the host <see cref="TopSolid.Kernel.Automating.IApplication">Application</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IApplication Application
        {
            get { return hostInstance.Application; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="TopSolid.Kernel.Automating.IUser">User</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IUser User
        {
            get { return hostInstance.User; }
        }

        /// <summary>
        /// Returns link to the host Pdm object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IPdm Pdm
        {
            get { return hostInstance.Pdm; }
        }

        /// <summary>
        /// Returns link to the host PdmAdmin object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IPdmAdmin PdmAdmin
        {
            get { return hostInstance.PdmAdmin; }
        }

        /// <summary>
        /// Returns link to the host PdmWorkflow object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IPdmWorkflow PdmWorkflow
        {
            get { return hostInstance.PdmWorkflow; }
        }

        /// <summary>
        /// Returns link to the host PdmSecurity object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IPdmSecurity PdmSecurity
        {
            get { return hostInstance.PdmSecurity; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IDocuments">Documents</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IDocuments Documents
        {
            get { return hostInstance.Documents; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IOptions">Options</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IOptions Options
        {
            get { return hostInstance.Options; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IElements">Elements</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IElements Elements
        {
            get { return hostInstance.Elements; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IEntities">Entities</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IEntities Entities
        {
            get { return hostInstance.Entities; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IParameters">Parameters</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IParameters Parameters
        {
            get { return hostInstance.Parameters; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IUnits">Units</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IUnits Units
        {
            get { return hostInstance.Units; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IGeometries2D">Geometries2D</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IGeometries2D Geometries2D
        {
            get { return hostInstance.Geometries2D; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IGeometries3D">Geometries3D</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IGeometries3D Geometries3D
        {
            get { return hostInstance.Geometries3D; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.ISketches2D">Sketches2D</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static ISketches2D Sketches2D
        {
            get { return hostInstance.Sketches2D; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.ISketches3D">Sketches3D</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static ISketches3D Sketches3D
        {
            get { return hostInstance.Sketches3D; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IShapes">Shapes</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IShapes Shapes
        {
            get { return hostInstance.Shapes; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IOperations">Operations</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IOperations Operations
        {
            get { return hostInstance.Operations; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IVisualization3D">Visualization3D</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IVisualization3D Visualization3D
        {
            get { return hostInstance.Visualization3D; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IFamilies">Families</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IFamilies Families
        {
            get { return hostInstance.Families; }
        }

        /// <summary>
        /// Gets a link to the host <see cref="Kernel.Automating.IClassifications">Classifications</see> object.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static IClassifications Classifications
        {
            get { return hostInstance.Classifications; }
        }

        /// <summary>
        /// Gets a link to the host DocumentsEvents Host object.
        /// Used to extend Documents Classes.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>false</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static ServiceHost DocumentsEventsHost
        {
            get { return hostInstance.DocumentsEventsHost; }
        }

        /// <summary>
        /// This function converts a TopSolid version number into an integer
        /// </summary>
        /// <param name="inVersion"> the string made of four numbers separated by dots </param>
        /// <returns> an integer value </returns>
        public static int ParseVersion(string inVersion)
        {
            // i marks the start of the current part and j the dot that ends it. The search starts
            // at 1, so the first part must have at least one character. A string without any dot
            // makes j equal -1, and Substring throws.
            int i = 0;
            int j = inVersion.IndexOf('.', i + 1);

            // -1 marks a slot not yet filled. Since negative parts are read as real values, a part
            // of "-1" would leave its slot looking empty.
            int v1 = -1;
            int v2 = -1;
            int v3 = -1;
            int v4 = -1;

            do
            {
                string s = inVersion.Substring(i, j - i);
                // An empty part, as in "7..1.0", is rejected.
                if (s.Length == 0)
                    throw new Exception("Version string must contain 4 number values.");
                int n;
                // Invariant culture keeps parsing the same on every locale.
                if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                    throw new Exception("Version string format is invalid.");
                if (v1 == -1)
                    v1 = n;
                else if (v2 == -1)
                    v2 = n;
                else if (v3 == -1)
                    v3 = n;
                else if (v4 == -1)
                {
                    // The fourth part ends the loop, so anything after it, such as in "1.2.3.4.5",
                    // is ignored.
                    v4 = n;
                    break;
                }
                else
                    throw new Exception("Version string format is invalid.");

                // The next dot is searched before i moves. When no dot is left, j becomes the
                // string end so the last part is read. If the string ends in a dot, j stays -1 and
                // the loop exits early.
                int k = inVersion.IndexOf('.', j + 1);
                i = j + 1;
                j = k;
                if (j == -1 && i < inVersion.Length)
                    j = inVersion.Length;
            }
            while (j != -1);

            return ((v1 * 100 + v2) * 1000 + v3) * 1000 + v4;
        }

        /// <summary>
        /// Defines the address and port number where the host TopSolid /TopSolid'Cam/TopSolid'Widg/Studio is running and where the local client is running.
        /// This function must be caalled before <see cref="TopSolidHostInstance.Connect"/> or <see cref="TopSolidHostInstance.IsRunning"/> if either of these points 
        /// to a different computer. 
        /// </summary>
        /// <param name="inHostAddress"> IP address or name of the host machine</param>
        /// <param name="inHostPort">TCP port number to use to communicate with the host</param>
        /// <param name="inClientAddress">IP address or name of the local machine to communicate with the host.</param>
        /// <param name="inClientPort"> TCP port number on the local machine to communicate with the host.  </param>
        /// <suir_can_execute>false</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static void DefineConnection(string inHostAddress, int inHostPort, string inClientAddress, int inClientPort)
        {
            // This must be called before Connect for a remote host. Once an address is set,
            // channels use TCP instead of a pipe.
            hostInstance.DefineConnection(inHostAddress, inHostPort, inClientAddress, inClientPort);
        }

        /// <summary>
        /// Attempts to connect to a TopSolid host (if one not already running, it will start one). Explicitly called only once, when your program has launched, and not in response
        /// to each event.
        /// </summary>
        /// <returns>returns true if the function succeeds or return if false if it fails.</returns>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static bool Connect()
        {
            // The default is to start the host if needed, with a timeout of 600 and no client
            // name.
            return hostInstance.Connect(true, 600, null);
        }

        /// <summary>
        /// Attempts to connect to a TopSolid host (if one not already running, it will start one). Explicitly called only once, when your program has launched, and not in response
        /// to each event.
        /// </summary>
        /// <param name="inClientName">Custom name that can be retrieved with the ClientName property when the client is identified by TopSolid Application.</param>
        /// <returns>returns true if the function succeeds or return if false if it fails.</returns>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static bool Connect(string inClientName)
        {
            return hostInstance.Connect(true, 600, inClientName);
        }

        /// <summary>
        /// Attempts to connect to a TopSolid host.
        /// </summary>
        /// <param name="inStarts">If true, TopSolid is started if it isn't already running. If false and TopSolid isn't running, the method fails.</param>
        /// <param name="inTimeOut">Amount of time to wait to connect. Any negative value is interpreted to mean an infinite amount of time (+∞).</param>
        /// <returns>returns true if the function succeeds or return if false if it fails.</returns>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static bool Connect(bool inStarts, int inTimeOut)
        {
            return hostInstance.Connect(inStarts, inTimeOut, null);
        }

        /// <summary>
        /// Attempts to connect to a TopSolid host.
        /// </summary>
        /// <param name="inStarts">If true, TopSolid is started if it isn't already running. If false and TopSolid isn't running, the method fails.</param>
        /// <param name="inTimeOut">Amount of time to wait to connect. Any negative value is interpreted to mean an infinite amount of time (+∞).</param>
        /// <param name="inClientName">Custom name that can be retrieved with the ClientName property when the client is identified by TopSolid Application.</param>
        /// <returns>returns true if the function succeeds or return if false if it fails.</returns>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static bool Connect(bool inStarts, int inTimeOut, string inClientName)
        {
            return hostInstance.Connect(inStarts, inTimeOut, inClientName);
        }


        /// <summary>
        /// This function should be called to handle the documents events. To handle events, 
        /// create a class that implements the <see cref="TopSolid.Kernel.Automating.IDocumentEvents">IDocumentEvents</see> interface, 
        /// into which you insert your event handler code.
        /// After you have done that, you call this method to create the corresponding WCF infrastructure allowing some TopSolid plugin  
        /// to call your class methods when such documents events occur. 
        /// </summary>
        /// <param name="inClassType">Class which inherits the <see cref="TopSolid.Kernel.Automating.IDocumentEvents">IDocumentEvents</see> interface</param>
        /// <suir_can_execute>false</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static void HandleDocumentsEvents(Type inClassType)
        {
            hostInstance.HandleDocumentsEvents(inClassType);
        }

        /// <summary>
        /// This function disconnects from the TopSolid host.
        /// </summary>
        /// <suir_can_execute>true</suir_can_execute>
        /// <suir_can_export_to_vba>true</suir_can_export_to_vba>
        /// <suir_is_obsolete>false</suir_is_obsolete>
        public static void Disconnect()
        {
            hostInstance.Disconnect();
        }

        /// <summary>
        /// Retrieves the TopSolid exe path of the most recent installed 7.x version
        /// </summary>
        /// <returns>the exe path, or null if none is found</returns>
        internal static string RetrieveTopSolidExe()
        {
            // The loop checks the 64-bit registry view on the first pass and the 32-bit view on
            // the second; the first executable found is returned.
            for (int i = 0; i <= 1; ++i)
            {
                try
                {
                    // OpenBaseKey can throw, for example for lack of rights; the empty catch moves
                    // on to the next view.
                    Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(
                        Microsoft.Win32.RegistryHive.LocalMachine,
                        i == 0 ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32);

                    // The registry key name is fixed; on a machine without this key, this view is
                    // skipped.
                    var rootSubKey = registryKey.OpenSubKey(@"Software\Missler Software\TopSolid'Design");
                    if (rootSubKey == null)
                        continue;

                    string[] subKeys = rootSubKey.GetSubKeyNames();
                    // for example for 7.3 version, subKeys may contains 7.0, 7.1, 7.2, 7.3

                    string topSolidVersion = null;
                    int maxValue = -1;
                    foreach (string subKeyName in subKeys)
                    {
                        // Only 7.x keys count. The minor part is compared as a number, so "7.10"
                        // ranks above "7.9".
                        if (subKeyName.StartsWith("7.") == false)
                            continue;

                        int thisValue = 0;
                        // Keys whose minor part is not an integer, such as "7.3a", are ignored.
                        if (int.TryParse(subKeyName.Substring(2), out thisValue))
                        {
                            if (thisValue > maxValue)
                            {
                                maxValue = thisValue;
                                topSolidVersion = subKeyName;
                            }
                        }
                    }

                    if (topSolidVersion == null)
                        continue;

                    var innerSubKey = rootSubKey.OpenSubKey(topSolidVersion);
                    if (innerSubKey == null)
                        continue;

                    // If the value is missing or not a string, installDir is null. The append
                    // below then gives just the bin path, which File.Exists rejects.
                    string installDir = innerSubKey.GetValue("INSTALLDIR") as string;
                    if (installDir != string.Empty)
                    {
                        installDir += @"\bin\TopSolid.exe";
                        if (File.Exists(installDir))
                            return installDir;
                    }
                }
                catch
                {
                }
            }
            // Null means neither registry view held an existing executable.
            return null;
        }
    }
}
