/*
 * Contract for user administration: model creation and refresh, password and user changes that
 * report a PWDIssue, adding users, listing them by role id, existence checks and deletion.
 */
namespace LanriNor.Business.Interfaces
{
    using System.Collections.ObjectModel;
    using Models;
    using Shared.Enums;

    public interface IUserService
    {
        T GetModel<T>(params object[] list)
            where T : BaseModel;

        T Refresh<T>(T model)
            where T : BaseModel;

        /// <summary>
        /// PWDIssue.None is 0, which is also the enum's default value.
        /// </summary>
        PWDIssue ChangePassword(ChangePasswordModel model);

        PWDIssue ChangeUser(ChangeUserModel model);

        AddUserModel AddUser(AddUserModel model);

        bool ExistUser(string name);

        ObservableCollection<UserItemModel> GetUsers(int userRoleId);

        void DeleteUser(UserItemModel user);
    }
}
