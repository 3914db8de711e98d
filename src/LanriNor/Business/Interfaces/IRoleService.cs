/*
 * Contract for role administration: listing roles and their user assignments as observable
 * collections, adding and deleting roles, checking a name, and assigning users and rights.
 */
namespace LanriNor.Business.Interfaces
{
    using System.Collections.ObjectModel;
    using Models;

    public interface IRoleService
    {
        T GetModel<T>(params object[] list)
            where T : BaseModel;

        T Refresh<T>(T model)
            where T : BaseModel;

        bool ExistRole(string name);

        void AddRole(RolesAddModel model);

        bool DeleteUserToRole(RolesModel model);

        ObservableCollection<UserToRoleItemModel> GetUserToRole(int userRoleId);

        ObservableCollection<RoleItemModel> GetRoles();

        void DeleteRole(RolesModel _model);

        void AddUserToRole(RoleItemModel role, UserItemModel user);

        /// <summary>
        /// The right to change is named by a string, not by a typed member.
        /// </summary>
        void AddRemoveRoleRight(string propertyName, RoleRightModel model);
    }
}
