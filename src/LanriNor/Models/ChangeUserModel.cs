/*
 * Holds the form state for editing an existing user: the user's Id and AppUserName, the three
 * password strings, and a set of flags that steer which inputs are shown or enabled. Each setter
 * stores its value and passes its property name to NotifyPropertyChanged on every assignment, with
 * no equality check. The flags are independent booleans, so the class keeps no rule between them;
 * IsChangePassword being false, for instance, does not clear IsEnterNewPassword or the password
 * strings.
 */
namespace LanriNor.Models
{
    public class ChangeUserModel : BaseModel
    {
        bool _isChangePassword;
        bool _isChangePasswordEnabled;
        bool _isEnterNewPassword;
        bool _isEnterOldPassword;
        bool _isEnterPasswordRepeat;
        bool _isNoLogin;
        bool _isNoLoginEnabled;
        string _newPassword;
        string _oldPassword;
        string _passwordRepeat;
        /// <summary>
        /// Defaults to 0 until set, so an unset model carries Id 0 rather than null.
        /// </summary>
        int _id;
        string _appUserName;

        public string AppUserName
        {
            get { return _appUserName; }
            set
            {
                _appUserName = value;
                NotifyPropertyChanged("AppUserName");
            }
        }

        public bool IsNoLogin
        {
            get { return _isNoLogin; }
            set
            {
                _isNoLogin = value;
                NotifyPropertyChanged("IsNoLogin");
            }
        }

        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                _newPassword = value;
                NotifyPropertyChanged("NewPassword");
            }
        }

        public string OldPassword
        {
            get { return _oldPassword; }
            set
            {
                _oldPassword = value;
                NotifyPropertyChanged("OldPassword");
            }
        }

        public string PasswordRepeat
        {
            get { return _passwordRepeat; }
            set
            {
                _passwordRepeat = value;
                NotifyPropertyChanged("PasswordRepeat");
            }
        }

        /// <summary>
        /// A separate flag from IsChangePasswordEnabled: one holds the choice to change the
        /// password, the other whether that choice can be made at all.
        /// </summary>
        public bool IsChangePassword
        {
            get { return _isChangePassword; }
            set
            {
                _isChangePassword = value;
                NotifyPropertyChanged("IsChangePassword");
            }
        }

        public bool IsEnterNewPassword
        {
            get { return _isEnterNewPassword; }
            set
            {
                _isEnterNewPassword = value;
                NotifyPropertyChanged("IsEnterNewPassword");
            }
        }

        public bool IsEnterPasswordRepeat
        {
            get { return _isEnterPasswordRepeat; }
            set
            {
                _isEnterPasswordRepeat = value;
                NotifyPropertyChanged("IsEnterPasswordRepeat");
            }
        }

        public bool IsChangePasswordEnabled
        {
            get { return _isChangePasswordEnabled; }
            set
            {
                _isChangePasswordEnabled = value;
                NotifyPropertyChanged("IsChangePasswordEnabled");
            }
        }

        /// <summary>
        /// Pairs with IsNoLogin the same way: IsNoLogin is the value, this flag whether it can be
        /// edited.
        /// </summary>
        public bool IsNoLoginEnabled
        {
            get { return _isNoLoginEnabled; }
            set
            {
                _isNoLoginEnabled = value;
                NotifyPropertyChanged("IsNoLoginEnabled");
            }
        }

        /// <summary>
        /// All three IsEnter flags start false, so every password input begins off until code that
        /// uses the model sets them.
        /// </summary>
        public bool IsEnterOldPassword
        {
            get { return _isEnterOldPassword; }
            set
            {
                _isEnterOldPassword = value;
                NotifyPropertyChanged("IsEnterOldPassword");
            }
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }
    }
}
