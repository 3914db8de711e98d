/*
 * Pairs a role's display text with its numeric id, notifying on each set of either value.
 */
namespace LanriNor.Models
{
    public class RoleItemModel : BaseModel
    {
        string _userRole;
        int _userRoleId;

        public string UserRole
        {
            get { return _userRole; }
            set
            {
                _userRole = value;
                NotifyPropertyChanged("UserRole");
            }
        }

        public int UserRoleId
        {
            get { return _userRoleId; }
            set
            {
                _userRoleId = value;
                NotifyPropertyChanged("UserRoleId");
            }
        }
    }
}
