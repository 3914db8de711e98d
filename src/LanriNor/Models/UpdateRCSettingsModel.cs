/*
 * Holds the revision control options as bindable bools: three independent check flags and three
 * mode flags. Each setter stores its value and raises PropertyChanged with its own name. Setting
 * one mode flag does not clear the others, and all six start false, so no mode is selected until
 * one is set.
 */
namespace LanriNor.Models
{
    /// <summary>
    /// Model for the revision control settings: which entities are tracked (parts, tools, tool
    /// lists) and the mode, one of the three radio flags.
    /// </summary>
    public class UpdateRCSettingsModel : BaseModel
    {
        /// <summary>
        /// The check flags are independent of each other and of the mode.
        /// </summary>
        bool _checkParts;
        bool _checkTools;
        bool _checkToollists;
        /// <summary>
        /// Any mix of the three mode flags can be held here, including none.
        /// </summary>
        bool _radioFDAMode;
        bool _radioISOMode;
        bool _radioNoMode;

        public bool CheckParts
        {
            get { return _checkParts; }
            set
            {
                _checkParts = value;
                NotifyPropertyChanged("CheckParts");
            }
        }

        public bool CheckTools
        {
            get { return _checkTools; }
            set
            {
                _checkTools = value;
                NotifyPropertyChanged("CheckTools");
            }
        }

        public bool CheckToollists
        {
            get { return _checkToollists; }
            set
            {
                _checkToollists = value;
                NotifyPropertyChanged("CheckToollists");
            }
        }

        public bool RadioFDAMode
        {
            get { return _radioFDAMode; }
            set
            {
                _radioFDAMode = value;
                NotifyPropertyChanged("RadioFDAMode");
            }
        }

        public bool RadioISOMode
        {
            get { return _radioISOMode; }
            set
            {
                _radioISOMode = value;
                NotifyPropertyChanged("RadioISOMode");
            }
        }

        public bool RadioNoMode
        {
            get { return _radioNoMode; }
            set
            {
                _radioNoMode = value;
                // The name string must match the property name, or its binding does not refresh.
                NotifyPropertyChanged("RadioNoMode");
            }
        }
    }
}
