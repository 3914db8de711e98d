/*
 * Maintains user roles and their user assignments in one window with three lists: all roles, the
 * users assigned to the selected role, and the available users for that role. A RolesModel from
 * the role service holds the lists' collections and the current selections, and the service calls
 * read their arguments from it. After each change (adding or deleting a role or user, assigning,
 * unassigning, editing a user), the code calls the services and refills the model's collections
 * from fresh queries. It then refreshes the list boxes and calls the selection handlers directly
 * so the model's selections match what the lists show. Choosing a role reloads both user lists for
 * that role's id.
 */
using System;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Platform.Controls;
using LanriNor.Business.Interfaces;
using LanriNor.Models;

namespace GalviDex.Platform
{
    public partial class frmRoles : ZendaViaForm
    {
        protected readonly IRoleService _roleService;
        protected readonly IUserService _userService;
        /// <summary>
        /// Shared by all bindings and handlers; it is created in InitModel and has to exist before
        /// DataBinding runs.
        /// </summary>
        private RolesModel _model;

        public frmRoles(IRoleService roleService, IUserService userService) : base()
        {
            _roleService = roleService;
            _userService = userService;

            // The order matters: Initialize creates the controls and InitModel creates the model,
            // and DataBinding needs both.
            Initialize();
            InitModel();
            DataBinding();
        }

        protected override void InitModel()
        {
            _model = _roleService.GetModel<RolesModel>();

        }

        private void Initialize()
        {
            InitializeComponent();

            // The "<1>" placeholder in this default text is replaced with the role name in
            // btnDelete_Click.
            WTLangHelper.AddMsg(MsgId.QReallyDeleteRole, "Do you really want to delete the role \"<1>\" including all rights for this role?");
        }

        protected override void DataBinding()
        {
            // Users to role
            lstUsersToRole.DataSource = _model.UsersToRole;
            // DisplayMember and ValueMember name properties of the items, shown text and value
            // respectively.
            lstUsersToRole.DisplayMember = "NameWithSign";
            lstUsersToRole.ValueMember = "AppUserId";
            // Ties the list's SelectedItem to the model's SelectedUsersToRole; the selection
            // handlers below also assign that property directly.
            lstUsersToRole.DataBindings.Add("SelectedItem", _model, "SelectedUsersToRole");

            // All users
            lstUsers.DataSource = _model.Users;
            lstUsers.DisplayMember = "NameWithSign";
            lstUsers.ValueMember = "AppUserId";
            lstUsers.DataBindings.Add("SelectedItem", _model, "SelectedUserItem");

            // All roles
            lstRoles.DataSource = _model.Roles;
            lstRoles.DisplayMember = "UserRole";
            lstRoles.ValueMember = "UserRoleId";
            lstRoles.DataBindings.Add("SelectedItem", _model, "SelectedRole");

        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            frmRolesAdd dlg = LanriNorApp.GetInstance<frmRolesAdd>();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The list is cleared and refilled rather than given a new collection, so the
                // DataSource keeps pointing at the same instance.
                _model.Roles.Clear();
                foreach (RoleItemModel role in _roleService.GetRoles())
                {
                    _model.Roles.Add(role);
                }

                lstRoles.Refresh();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The comparison ignores case, so "ADMINS" or "admins" is refused the same way as
            // "Admins".
            if (_model.SelectedRole != null && _model.SelectedRole.UserRole.Equals("Admins", StringComparison.InvariantCultureIgnoreCase))
            {
                WTForms.ShowMessageBox(WTLangHelper.GetMsg(MsgId.ExMustNotDeleteDefaultRole).Replace("<1>", _model.SelectedRole.UserRole));
                return;
            }
            if (_model.SelectedRole != null && ShowYesNoMessageBox(WTLangHelper.GetMsg(MsgId.QReallyDeleteRole).
                    Replace("<1>", _model.SelectedRole.UserRole)) == DialogResult.Yes)
            {
                // The service receives the whole model, not just the selected role.
                _roleService.DeleteRole(_model);
                _model.Roles.Clear();
                foreach (RoleItemModel role in _roleService.GetRoles())
                {
                    _model.Roles.Add(role);
                }
                lstRoles.Refresh();
                // Calling the handler directly picks up whichever role the list now selects and
                // reloads both user lists for it.
                lstRoles_SelectedIndexChanged(lstRoles, null);
            }
        }

        private void AddUserToRole(object sender, EventArgs e)
        {
            if (_model.SelectedUserItem != null)
            {
                // After assigning, both lists are fetched again because the assigned and available
                // sets for the role have changed; GetUsers is scoped by the role id.
                _roleService.AddUserToRole(_model.SelectedRole, _model.SelectedUserItem);

                _model.UsersToRole.Clear();
                foreach (UserToRoleItemModel roleUser in _roleService.GetUserToRole(_model.SelectedRole.UserRoleId))
                {
                    _model.UsersToRole.Add(roleUser);
                }

                _model.Users.Clear();
                foreach (UserItemModel user in _userService.GetUsers(_model.SelectedRole.UserRoleId))
                {
                    _model.Users.Add(user);
                }

                lstUsersToRole.Refresh();
                lstUsers.Refresh();

                // These calls copy the lists' current selections back into the model after the
                // refill.
                lstUsers_SelectedIndexChanged(lstUsers, null);
                lstUsersToRole_SelectedValueChanged(lstUsersToRole, null);
            }
        }

        private void RemoveUserFromRole(object sender, EventArgs e)
        {
            // This mirrors AddUserToRole; when DeleteUserToRole returns false, nothing is reloaded
            // and the lists stay as they were.
            if (_model.SelectedUsersToRole != null)
            {
                // Check if deletion is allowed
                if (!_roleService.DeleteUserToRole(_model))
                    return;

                _model.Users.Clear();
                foreach (UserItemModel user in _userService.GetUsers(_model.SelectedRole.UserRoleId))
                {
                    _model.Users.Add(user);
                }

                _model.UsersToRole.Clear();
                foreach (UserToRoleItemModel user in _roleService.GetUserToRole(_model.SelectedRole.UserRoleId))
                {
                    _model.UsersToRole.Add(user);
                }

                lstUsersToRole.Refresh();
                lstUsers.Refresh();
                lstUsers_SelectedIndexChanged(lstUsers, null);
                lstUsersToRole_SelectedValueChanged(lstUsersToRole, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lstRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEnabled();

            // SetEnabled has already run, so the Delete button matches the list's selection before
            // the model is updated.
            _model.SelectedRole = (RoleItemModel)((ListBox)sender).SelectedItem;

            // Passing false makes ReloadLists select the first item of each user list instead of
            // restoring the old positions.
            ReloadLists(_model.SelectedRole.UserRoleId, false);
        }

        private void SetEnabled()
        {
            // SelectedIndex is -1 when nothing is selected, which disables Delete.
            btnDelete.Enabled = lstRoles.SelectedIndex > -1;
        }

        /// <summary>
        /// Selection is restored by position, not by item. If indices 3 and 1 were selected, the
        /// lists again select whatever items now sit at 3 and 1 after the refill.
        /// </summary>
        private void ReloadLists(int userRoleId, bool keepSelectedIndex = true)
        {
            int indexUsers = lstUsers.SelectedIndex;
            int indexUserstoRole = lstUsersToRole.SelectedIndex;

            _model.UsersToRole.Clear();
            foreach (UserToRoleItemModel roleUser in _roleService.GetUserToRole(userRoleId))
            {
                _model.UsersToRole.Add(roleUser);
            }

            _model.Users.Clear();
            foreach (UserItemModel user in _userService.GetUsers(userRoleId))
            {
                _model.Users.Add(user);
            }

            lstUsers.Refresh();
            lstUsersToRole.Refresh();

            if (keepSelectedIndex)
            {
                lstUsers.SelectedIndex = indexUsers;
                lstUsersToRole.SelectedIndex = indexUserstoRole;

                return;
            }

            // Without kept positions, each selection becomes the first item or null. With 0
            // available users, SelectedUserItem is null and btnUDelete_Click returns at once.
            if (_model.Users.Count > 0)
            {
                _model.SelectedUserItem = _model.Users[0];

            }
            else
            {
                _model.SelectedUserItem = null;
            }

            if (_model.UsersToRole.Count > 0)
            {
                _model.SelectedUsersToRole = _model.UsersToRole[0];
            }
            else
            {
                _model.SelectedUsersToRole = null;
            }
        }

        private void btnUDelete_Click(object sender, EventArgs e)
        {
            if (_model.SelectedUserItem == null)
                return;

            // Like the role check, this ignores case, so any spelling of "Admin" is refused.
            if (_model.SelectedUserItem.Name.Equals("Admin", StringComparison.InvariantCultureIgnoreCase))
            {
                ShowErrorMessageBox(WTLangHelper.GetMsg(MsgId.ExMustNotDeleteUserAdmin).Replace("<1>",
                    _model.SelectedUserItem.Name));
                return;
            }

            if (ShowYesNoMessageBox(WTLangHelper.GetMsg(MsgId.QReallyDeleteUser).Replace("<1>",
            _model.SelectedUserItem.Name)) == DialogResult.Yes)
            {
                // Only the available list is refetched here; the assigned list is left as it was.
                _userService.DeleteUser(_model.SelectedUserItem);
                _model.Users.Clear();
                foreach (UserItemModel user in _userService.GetUsers(_model.SelectedRole.UserRoleId))
                {
                    _model.Users.Add(user);
                }

                lstUsers.Refresh();
                lstUsers_SelectedIndexChanged(lstUsers, null);
            }
        }

        private void btnUNew_Click(object sender, EventArgs e)
        {
            frmAddUser dlg = LanriNorApp.GetInstance<frmAddUser>();

            // On OK, only the available list is refetched for the current role, since a new user
            // is not yet assigned to it.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _model.Users.Clear();

                foreach (UserItemModel user in _userService.GetUsers(_model.SelectedRole.UserRoleId))
                {
                    _model.Users.Add(user);
                }

                lstUsers.Refresh();
                lstUsers_SelectedIndexChanged(lstUsers, null);
            }
        }

        private void btnUChange_Click(object sender, EventArgs e)
        {
            // On OK, both lists are reloaded while keeping their selected positions, so the edited
            // user's text is updated in place.
            if (ChangeUser(_model.SelectedUserItem))
                ReloadLists(_model.SelectedRole.UserRoleId);
        }

        private void btnRUChange_Click(object sender, EventArgs e)
        {
            if (ChangeUser(_model.SelectedUsersToRole))
                ReloadLists(_model.SelectedRole.UserRoleId);
        }

        /// <summary>
        /// Takes either list's item type. With null, it returns false without opening a dialog.
        /// With any other type, appUserId stays -1 and is still passed to the dialog.
        /// </summary>
        private bool ChangeUser<T>(T lbo)
        {
            var appUserId = -1;

            if (lbo == null)
            {
                return false;
            }
            if (lbo is UserItemModel)
            {
                appUserId = (lbo as UserItemModel).AppUserId;
            }
            else if (lbo is UserToRoleItemModel)
            {
                appUserId = (lbo as UserToRoleItemModel).AppUserId;
            }

            // The argument name "appUserId" is matched by Ninject against the ChangeUser
            // constructor's parameter name.
            var argAppUserId = new Ninject.Parameters.ConstructorArgument("appUserId", appUserId);
            return LanriNorApp.GetInstance<ChangeUser>(argAppUserId).ShowDialog() == DialogResult.OK;
        }

        private void lstUsersToRole_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null SelectedItem gives a null selection, which the add, remove and change paths
            // treat as nothing to do.
            _model.SelectedUsersToRole = (UserToRoleItemModel)((ListBox)sender).SelectedItem;

        }

        private void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            _model.SelectedUserItem = (UserItemModel)((ListBox)sender).SelectedItem;
        }
    }
}
