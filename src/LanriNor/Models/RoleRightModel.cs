using System.Collections.ObjectModel;

namespace LanriNor.Models
{
    /// <summary>
    /// Model for a role's rights: one bool property per right, named as the right is stored.
    /// </summary>
    public class RoleRightModel : BaseModel
    {
        ObservableCollection<RoleItemModel> _roles;
        RoleItemModel _selectedRole;
        bool _administration;
        bool _isAdministrationEnabled = true;

        public ObservableCollection<RoleItemModel> Roles
        {
            get { return _roles; }
            set
            {
                _roles = value;
                NotifyPropertyChanged("Roles");
            }
        }

        public RoleItemModel SelectedRole
        {
            get { return _selectedRole; }
            set
            {
                _selectedRole = value;
                NotifyPropertyChanged("SelectedRole");
            }
        }

        public bool Administration
        {
            get { return _administration; }
            set
            {
                _administration = value;
                NotifyPropertyChanged("Administration");
            }
        }

        public bool IsAdministrationEnabled
        {
            get { return _isAdministrationEnabled; }
            set
            {
                _isAdministrationEnabled = value;
                NotifyPropertyChanged("IsAdministrationEnabled");
            }
        }

        /// <summary>
        /// Clears the rights that can be changed; a right whose option is disabled keeps its value.
        /// </summary>
        public void ResetRights()
        {
            Administration = Administration && !IsAdministrationEnabled;
        }
    }
}
