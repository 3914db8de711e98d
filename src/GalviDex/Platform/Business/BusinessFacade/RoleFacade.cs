/*
 * Runs role administration for a UI. It maps roles, the users inside and outside a role, and a
 * role's rights into models with observable collections through AutoMapper, and writes role,
 * membership and right changes through the database entities. Each public method gets the default
 * WTDataProvider itself. Rights are matched to model properties by name: Refresh sets to true each
 * property named after a loaded right, and AddRemoveRoleRight reads one such property to decide
 * whether to add or remove that right. When a changed role belongs to the application's current
 * user, that user's cached roles and rights are flushed.
 */
using System;
using System.Linq;
using AutoMapper;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using GalviDex.Base;
using GalviDex.Platform.Business.BusinessService;
using GalviDex.Platform.WTEntities;


namespace GalviDex.Platform.Business.BusinessFacade
{
    public class RoleFacade : BaseBusinessFacade, IRoleService
    {
        #region Private members

        private readonly RoleService _roleService;

        #endregion

        #region Constructors

        public RoleFacade(RoleService roleService)
        {
            _roleService = roleService;
        }

        #endregion

        #region Implementation of IRoleService

        /// <summary>
        /// Dispatches on T. Types other than the three listed throw NotImplementedException, and
        /// the list arguments are ignored.
        /// </summary>
        public T GetModel<T>(params object[] list) where T : BaseModel
        {
            if (typeof (T) == typeof (RolesAddModel))
            {
                return (T) (object) GetRolesAddModel();
            }
            if (typeof (T) == typeof (RolesModel))
            {
                return (T) (object) GetRolesModel();
            }

            if (typeof (T) == typeof (RoleRightModel))
            {
                return (T) (object) GetRoleRightModel();
            }
            throw new NotImplementedException();
        }

        private BaseModel GetRolesAddModel()
        {
            return new RolesAddModel();
        }

        private BaseModel GetRolesModel()
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();

            RolesModel model = new RolesModel();

            //Roles
            AppRoles roles = new AppRoles(context);
            roles.Load();
            model.Roles = new System.Collections.ObjectModel.ObservableCollection<RoleItemModel>(Mapper.Map<WTEntityList<AppUserRole>, System.Collections.Generic.IList<RoleItemModel>>(roles));

            // The first loaded role becomes the selection. Both user lists below are loaded for
            // this selected role's id.
            if (model.Roles.Count > 0)
            {
                model.SelectedRole = model.Roles[0];
            }
            //UsersToRole
            AppUserRoleUsers users = new AppUserRoleUsers(context);
            // Loads the users already assigned to the selected role.
            users.Load(model.SelectedRole.UserRoleId);
            model.UsersToRole = new System.Collections.ObjectModel.ObservableCollection<UserToRoleItemModel>(Mapper.Map<WTEntityList<AppUserRoleUser>, System.Collections.Generic.IList<UserToRoleItemModel>>(users));
            if (model.UsersToRole.Count > 0)
            {
                model.SelectedUsersToRole = model.UsersToRole[0];
            }
            //NotUsersInRole
            AppUserRoleNILUsers usersnil = new AppUserRoleNILUsers(context);
            // Loads the users not in the selected role. These fill Users, the list that
            // AddUserToRole picks from.
            usersnil.Load(model.SelectedRole.UserRoleId);
            model.Users = new System.Collections.ObjectModel.ObservableCollection<UserItemModel>(Mapper.Map<WTEntityList<AppUT>, System.Collections.Generic.IList<UserItemModel>>(usersnil));
            if (model.Users.Count > 0)
            {
                model.SelectedUserItem = model.Users[0];
            }

            return model;
        }

        private BaseModel GetRoleRightModel()
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();

            RoleRightModel model = new RoleRightModel();

            //Roles
            AppRoles roles = new AppRoles(context);
            roles.Load();
            model.Roles = new System.Collections.ObjectModel.ObservableCollection<RoleItemModel>(Mapper.Map<WTEntityList<AppUserRole>, System.Collections.Generic.IList<RoleItemModel>>(roles));

            if (model.Roles.Count > 0)
            {
                model.SelectedRole = model.Roles[0];
            }

            return model;
        }

        public T Refresh<T>(T model) where T : BaseModel
        {
            if (typeof(T) == typeof(RoleRightModel))
            {
                return (T)(object)Refresh((RoleRightModel)(object)model);
            }
            throw new NotImplementedException();
        }

        public BaseModel Refresh(RoleRightModel model)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            // Without a selected role, the model is returned as it came in.
            if(model.SelectedRole != null)
            {
                // For the role named Admins (compared case-insensitively), IsAdministrationEnabled
                // becomes false and Administration is forced to true. For any other role,
                // Administration keeps its current value. For example, a role named "admins" gives
                // IsAdministrationEnabled=false and Administration=true.
                model.IsAdministrationEnabled = !model.SelectedRole.UserRole.Equals("Admins", StringComparison.InvariantCultureIgnoreCase);
                model.Administration = model.Administration || !model.IsAdministrationEnabled;
                AppUserRights rights = new AppUserRights(context, model.SelectedRole.UserRoleId);
                rights.Load();

                // ResetRights is called before the loop. The loop then sets to true each model
                // property whose name matches a right loaded for this role. Rights with no
                // matching property are skipped.
                model.ResetRights();
                Type modelType = model.GetType();
                foreach (AppUserRight right in rights)
                {
                    var prop = modelType.GetProperty(right.Name);
                    if (prop != null)
                    {
                        prop.SetValue(model, true, null);
                    }
                }
            }

            return model;
        }

        public void AddRole(RolesAddModel model)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            
            AppUserRole role = new AppUserRole
            {
                WTDP = context,
                UserRole = model.Name
            };
            
            // Inserts a role with only its name. No duplicate check is made here; ExistRole looks
            // a role up by that name.
            role.DBInsert();
        }

        public bool ExistRole(string name)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            AppUserRole role = AppUserRole.GetRoleByName(context,name);
            
            return role != null;
        }

        public bool DeleteUserToRole(RolesModel model)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            // Removing the user named Admin from the Admins role (both names compared
            // case-insensitively) is refused and returns false. Any other removal calls DBRemove
            // and returns true.
            if (model.SelectedRole.UserRole.Equals("Admins", StringComparison.InvariantCultureIgnoreCase) && model.SelectedUsersToRole.Name.Equals("Admin", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            AppUserRoleUsers users = new AppUserRoleUsers(context, model.SelectedRole.UserRoleId);
            AppUser user = new AppUser(context, model.SelectedUsersToRole.AppUserId);
            users.DBRemove(user);
            return true;
        }

        public System.Collections.ObjectModel.ObservableCollection<UserToRoleItemModel> GetUserToRole(int userRoleId)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            AppUserRoleUsers users = new AppUserRoleUsers(context);
            users.Load(userRoleId);
            return new System.Collections.ObjectModel.ObservableCollection<UserToRoleItemModel>(Mapper.Map<WTEntityList<AppUserRoleUser>, System.Collections.Generic.IList<UserToRoleItemModel>>(users));
        }

        public System.Collections.ObjectModel.ObservableCollection<RoleItemModel> GetRoles()
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            AppRoles roles = new AppRoles(context);
            roles.Load();
            return new System.Collections.ObjectModel.ObservableCollection<RoleItemModel>(Mapper.Map<WTEntityList<AppUserRole>, System.Collections.Generic.IList<RoleItemModel>>(roles));
        }

        public void DeleteRole(RolesModel _model)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            AppUserRole role = new AppUserRole(context, Convert.ToInt32(_model.SelectedRole.UserRoleId));
            role.DBDelete();
        }

        public void AddUserToRole(RoleItemModel role, UserItemModel user)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();
            // The membership is added from the role id and the user id alone.
            AppUserRoleUsers AsocUser = new AppUserRoleUsers(context, role.UserRoleId);
            AppUser asocAppUser = new AppUser(context, user.AppUserId);
            AsocUser.DBAdd(asocAppUser);
        }

        public void AddRemoveRoleRight(string propertyName, RoleRightModel model)
        {
            WTDataProvider context = WTDataProvider.GetDefaultInstance();

            // The right is looked up by the same string as the model property, so propertyName
            // must name both a right and a bool property of RoleRightModel.
            AppUserRight right = AppUserRight.GetRightByName(context, propertyName);
            // If the model has no property with that name, newValue stays false and the right is
            // removed.
            bool newValue = false;
            var prop = model.GetType().GetProperty(propertyName);
            if (prop != null)
            {
                newValue = (bool)prop.GetValue(model, null);
            }
            
            AppUserRights rights = new AppUserRights(context, model.SelectedRole.UserRoleId);

            if (newValue)
            {
                // The Exist check keeps a right from being added to the role twice.
                if (!rights.Exist(right))
                {
                    rights.DBAdd(right);
                }
            }
            else
            {
                AppUserRight appUser = new AppUserRight(context, right.AppRightId);
                rights.DBRemove(appUser);
            }
            
            // Cached roles and rights are flushed only when the application's current user holds
            // the changed role, so that user's permissions reflect the change.
            if (ZendaViaApplication.appUser.AppUserRoles.Any(role => role.UserRoleId == model.SelectedRole.UserRoleId))
            {
                ZendaViaApplication.appUser.FlushRolesAndRights();
            }
        }
        #endregion
    }
}
