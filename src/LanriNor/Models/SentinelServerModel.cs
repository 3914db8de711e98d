/*
 * Holds the licence server choice as bindable properties: three server names, the shown choice, a
 * saved name and four flags. Each setter stores its value and raises PropertyChanged with its own
 * name, even when the value is unchanged. No setter touches another property. IsLocal, IsBackup
 * and IsServer are not kept exclusive here, and OldServerName and CurrentServer are not updated
 * when a flag changes, so callers must set them together.
 */
namespace LanriNor.Models
{
    /// <summary>
    /// Model for the choice of the licence server: the local dongle (NoSentinelServer), the backup
    /// server or a named server; ServerName is the stored choice, CurrentServer the one shown or
    /// chosen, OldServerName the server kept aside while the local dongle or the backup is used.
    /// </summary>
    public class SentinelServerModel : BaseModel
    {
        string _backupServer;
        string _noSentinelServer;
        string _serverName;
        string _oldServerName;
        string _currentServer;
        /// <summary>
        /// Starts false, so the server field stays disabled until it is set.
        /// </summary>
        bool _isServerEnabled;
        /// <summary>
        /// All three option flags start false, so no option is chosen until one is set.
        /// </summary>
        bool _isLocal;
        bool _isBackup;
        bool _isServer;

        public string BackupServer
        {
            get { return _backupServer; }
            set
            {
                _backupServer = value;
                NotifyPropertyChanged("BackupServer");
            }
        }

        public string NoSentinelServer
        {
            get { return _noSentinelServer; }
            set
            {
                _noSentinelServer = value;
                NotifyPropertyChanged("NoSentinelServer");
            }
        }

        public string ServerName
        {
            get { return _serverName; }
            set
            {
                _serverName = value;
                NotifyPropertyChanged("ServerName");
            }
        }

        /// <summary>
        /// Nothing here fills or clears this name; it keeps whatever was last set.
        /// </summary>
        public string OldServerName
        {
            get { return _oldServerName; }
            set
            {
                _oldServerName = value;
                NotifyPropertyChanged("OldServerName");
            }
        }

        public string CurrentServer
        {
            get { return _currentServer; }
            set
            {
                _currentServer = value;
                NotifyPropertyChanged("CurrentServer");
            }
        }

        /// <summary>
        /// Not derived from IsServer; it is only the value last set.
        /// </summary>
        public bool IsServerEnabled
        {
            get { return _isServerEnabled; }
            set
            {
                _isServerEnabled = value;
                NotifyPropertyChanged("IsServerEnabled");
            }
        }

        public bool IsLocal
        {
            get { return _isLocal; }
            set
            {
                _isLocal = value;
                NotifyPropertyChanged("IsLocal");
            }
        }

        public bool IsBackup
        {
            get { return _isBackup; }
            set
            {
                _isBackup = value;
                NotifyPropertyChanged("IsBackup");
            }
        }

        public bool IsServer
        {
            get { return _isServer; }
            set
            {
                _isServer = value;
                // The name string must match the property name, or its binding does not refresh.
                NotifyPropertyChanged("IsServer");
            }
        }
    }
}
