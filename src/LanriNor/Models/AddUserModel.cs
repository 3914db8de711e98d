/*
 * Holds the form state for creating a user: name, new password and its repeat, plus flags that the
 * view binds to enable input fields, mark the user as having no login, and show a mismatch
 * message. Every property stores its value and passes its own name to NotifyPropertyChanged on
 * every assignment, even when the value is unchanged.
 */
namespace LanriNor.Models
{
    public class AddUserModel : BaseModel
    {
        bool _isNewPasswordEnabled;
        bool _isNoLogin;
        bool _isPasswordNoMatchVisible;
        bool _isRepeatPasswordEnabled;
        string _name;
        string _newPassword;
        /// <summary>
        /// Passwords are kept as ordinary strings that start as null.
        /// </summary>
        string _passwordRepeat;

        public bool IsNewPasswordEnabled
        {
            get { return _isNewPasswordEnabled; }
            set
            {
                _isNewPasswordEnabled = value;
                NotifyPropertyChanged("IsNewPasswordEnabled");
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

        /// <summary>
        /// Nothing in this class compares NewPassword with PasswordRepeat; this flag changes only
        /// when other code sets it.
        /// </summary>
        public bool IsPasswordNoMatchVisible
        {
            get { return _isPasswordNoMatchVisible; }
            set
            {
                _isPasswordNoMatchVisible = value;
                NotifyPropertyChanged("IsPasswordNoMatchVisible");
            }
        }

        /// <summary>
        /// The enable flags start false, so both password fields begin disabled until code that
        /// uses the model sets them.
        /// </summary>
        public bool IsRepeatPasswordEnabled
        {
            get { return _isRepeatPasswordEnabled; }
            set
            {
                _isRepeatPasswordEnabled = value;
                NotifyPropertyChanged("IsRepeatPasswordEnabled");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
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

        public string PasswordRepeat
        {
            get { return _passwordRepeat; }
            set
            {
                _passwordRepeat = value;
                NotifyPropertyChanged("PasswordRepeat");
            }
        }
    }
}
