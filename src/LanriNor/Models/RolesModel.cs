/*
 * Holds the roles screen's three lists and one selection per list as bindable properties. Each
 * setter stores the value and raises PropertyChanged with its own name, even when the value is
 * unchanged. Replacing a collection notifies through these setters, while items added to or
 * removed from an ObservableCollection notify through the collection's own events. The model does
 * not refill UsersToRole or Users when SelectedRole changes, so whoever changes the role has to
 * set both lists.
 */
using System.Collections.ObjectModel;

namespace LanriNor.Models
{
    /// <summary>
    /// Model for the roles screen: all roles, the users in the selected role and the users not in
    /// it, with the selection of each list.
    /// </summary>
    public class RolesModel : BaseModel
    {
        ObservableCollection<RoleItemModel> _roles;
        ObservableCollection<UserToRoleItemModel> _usersToRole;
        ObservableCollection<UserItemModel> _users;
        /// <summary>
        /// Selections start as null until an item is chosen or set.
        /// </summary>
        RoleItemModel _selectedRole;
        UserToRoleItemModel _selectedUsersToRole;
        UserItemModel _selectedUserItem;

        public ObservableCollection<RoleItemModel> Roles
        {
            get { return _roles; }
            set
            {
                // Setting a new collection replaces the list the binding shows.
                _roles = value;
                NotifyPropertyChanged("Roles");
            }
        }

        public ObservableCollection<UserToRoleItemModel> UsersToRole
        {
            get { return _usersToRole; }
            set
            {
                _usersToRole = value;
                NotifyPropertyChanged("UsersToRole");
            }
        }

        public ObservableCollection<UserItemModel> Users
        {
            get { return _users; }
            set
            {
                _users = value;
                NotifyPropertyChanged("Users");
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

        public UserToRoleItemModel SelectedUsersToRole
        {
            get { return _selectedUsersToRole; }
            set
            {
                _selectedUsersToRole = value;
                NotifyPropertyChanged("SelectedUsersToRole");
            }
        }

        public UserItemModel SelectedUserItem
        {
            get { return _selectedUserItem; }
            set
            {
                _selectedUserItem = value;
                NotifyPropertyChanged("SelectedUserItem");
            }
        }
    }
}
