/*
 * Holds the form state for changing a password: old password, new password, its repeat, and a flag
 * for whether the old password is asked for. Every setter stores its value and passes its property
 * name to NotifyPropertyChanged, without checking the value or comparing it to the previous one.
 */
namespace LanriNor.Models
{
    public class ChangePasswordModel : BaseModel
    {
        bool _isEnterOldPassword;
        string _newPassword;
        string _oldPassword;
        string _passwordRepeat;

        /// <summary>
        /// Starts false, so the old-password input begins switched off until code that uses the
        /// model sets this.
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

        /// <summary>
        /// No rule here ties NewPassword to PasswordRepeat or OldPassword; any matching check
        /// happens elsewhere.
        /// </summary>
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
    }
}
