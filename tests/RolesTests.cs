/*
 * Drives the roles, add-user and change-user forms through their named controls, then checks each
 * outcome through the role and user services against the database. Each test creates the users or
 * roles it needs and deletes them at its end, so Admins and Admin are left as they were found; a
 * test that fails before its cleanup leaves its rows behind. A dialog opened by a click is
 * answered from a timer that is started before the click.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Platform;
using GalviDex.Platform.Controls;
using GalviDex.Platform.WTEntities;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using LanriNor.Shared.Enums;
using Ninject.Parameters;
using Xunit;

namespace GalviDex.Tests
{
    // The roles administration as its program joins it: the Ninject kernel's facades and forms, on
    // the MariaDB that stubs/mariadb.sh starts (role Admins, user Admin). Forms are shown under Xvfb
    // and driven by their buttons; a timer answers the modal dialogs they open.
    public class RolesTests
    {
        /// <summary>
        /// Each field is resolved once for each test instance, and xUnit creates a new instance for
        /// every test.
        /// </summary>
        readonly WTDataProvider wtdp = WTDataProvider.GetDefaultInstance();
        readonly IRoleService roles = LanriNorApp.GetInstance<IRoleService>();
        readonly IUserService users = LanriNorApp.GetInstance<IUserService>();

        public RolesTests()
        {
            // The application user is static and is set back to Admin before every test.
            // OwnPasswordChange replaces it with its own user.
            ZendaViaApplication.appUser = AppUser.GetUserByName(wtdp, "Admin");
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers nested controls. Single throws when the name is missing or appears
            // more than once, so a renamed control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        // Clicks the button; the first dialog of that type (Mono's message box: MessageBoxForm)
        // that opens is given to answer.
        static void Click(Form form, string button, string dialogType, Action<Form> answer)
        {
            // The timer must be running before PerformClick, because a modal dialog blocks the
            // click until the dialog closes. Tick still fires inside the dialog's message loop,
            // which is how the answer gets in. If no dialog opens, the timer is disposed once the
            // click returns.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Hidden forms are skipped, so a dialog that was already answered but not yet
                    // disposed is not picked again.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType && f.Visible);
                    if (dialog == null)
                        return;
                    // The timer is stopped first, so the answer runs only once, even if it opens
                    // further dialogs.
                    timer.Stop();
                    answer(dialog);
                };
                timer.Start();
                Click(form, button);
            }
        }

        // Answers a message box with Yes: a refusal, which only informs, is closed by it too.
        static void Yes(Form box)
        {
            // Setting DialogResult on a form shown modally closes it.
            box.DialogResult = DialogResult.Yes;
        }

        static void Select(Form form, string list, string text)
        {
            var listBox = Find<ListBox>(form, list);
            // FindStringExact returns -1 for a missing entry, which clears the selection. The
            // following click then acts on nothing rather than failing at this line.
            listBox.SelectedIndex = listBox.FindStringExact(text);
        }

        static frmRoles OpenRoles()
        {
            frmRoles form = LanriNorApp.GetInstance<frmRoles>();
            form.Show();
            return form;
        }

        AppUser AddUser(string name, string password)
        {
            users.AddUser(new AddUserModel { Name = name, NewPassword = password, PasswordRepeat = password });
            // The user is read back by name to get the AppUserId that the database assigned.
            return AppUser.GetUserByName(wtdp, name);
        }

        [Fact]
        public void RoleGetsAUserAndLosesHimAndIsDeleted()
        {
            AppUser user = AddUser("tester", "t");
            using (frmRoles form = OpenRoles())
            {
                // The add-role dialog is filled in and confirmed from the timer while the btnNew
                // click is still waiting.
                Click(form, "btnNew", "frmRolesAdd", dialog =>
                {
                    Find<TextBox>(dialog, "txtRoleName").Text = "Testers";
                    Click(dialog, "btnOK");
                });
                int roleId = AppUserRole.GetRoleByName(wtdp, "Testers").UserRoleId;
                Select(form, "lstRoles", "Testers");

                Select(form, "lstUsers", "tester");
                Click(form, "btnAdd");
                Assert.Equal(new[] { user.AppUserId }, roles.GetUserToRole(roleId).Select(u => u.AppUserId));
                // A user who has been added to the role is expected to disappear from the list of
                // users still available.
                Assert.DoesNotContain("tester", Find<ListBox>(form, "lstUsers").Items.Cast<UserItemModel>().Select(u => u.Name));

                // The role is still selected, so Remove acts on that role's only user.
                Click(form, "btnRemove");
                Assert.Empty(roles.GetUserToRole(roleId));

                Click(form, "btnDelete", "MessageBoxForm", Yes);
                Assert.False(roles.ExistRole("Testers"));
            }
            user.DBDelete();
        }

        [Fact]
        public void AdminsAndAdminAreNotDeleted()
        {
            // Guests is created so that the user delete runs with some role other than Admins
            // selected.
            roles.AddRole(new RolesAddModel { Name = "Guests" });
            using (frmRoles form = OpenRoles())
            {
                Select(form, "lstRoles", "Admins");
                Click(form, "btnDelete", "MessageBoxForm", Yes);
                Click(form, "btnRemove");
                Assert.Contains("Admin", roles.GetUserToRole(1).Select(u => u.Name));

                Select(form, "lstRoles", "Guests");
                // List entries are matched by their full display text, which can include a suffix
                // after the name.
                Select(form, "lstUsers", "Admin *");
                Click(form, "btnUDelete", "MessageBoxForm", Yes);
            }
            // Even after each delete or remove was confirmed with Yes, both Admins and Admin must
            // still exist.
            Assert.True(roles.ExistRole("Admins"));
            Assert.True(users.ExistUser("Admin"));
            AppUserRole.GetRoleByName(wtdp, "Guests").DBDelete();
        }

        [Fact]
        public void UserIsAddedChangedAndDeleted()
        {
            using (frmAddUser add = LanriNorApp.GetInstance<frmAddUser>())
            {
                add.Show();
                Find<TextBox>(add, "txtName").Text = "operator";
                Find<TextBox>(add, "txtNewPwd").Text = "secret";
                // The repeat differs only in case, so the passwords count as different. No user
                // may be created, and the mismatch label must show.
                Find<TextBox>(add, "txtRepeatPwd").Text = "secreT";
                Click(add, "btnOK");
                Assert.False(users.ExistUser("operator"));
                Assert.True(Find<Label>(add, "lblPWDNoMatch").Visible);
                Find<TextBox>(add, "txtRepeatPwd").Text = "secret";
                Click(add, "btnOK");
                Assert.Equal(DialogResult.OK, add.DialogResult);
            }
            AppUser user = AppUser.GetUserByName(wtdp, "operator");
            // The stored PHash must equal the hash of the password that was typed in.
            Assert.Equal(user.CreatePasswordHash("secret"), user.PHash);

            // Ninject matches ConstructorArgument by parameter name, so the name must stay
            // "appUserId" as ChangeUser's constructor declares it.
            using (ChangeUser change = LanriNorApp.GetInstance<ChangeUser>(new ConstructorArgument("appUserId", user.AppUserId)))
            {
                change.Show();
                Find<CheckBox>(change, "chkNoLogin").Checked = true;
                Click(change, "btnOk");
                Assert.Equal(DialogResult.OK, change.DialogResult);
            }
            // The form changed the stored row, not this object, so FillData is called before PHash
            // is read.
            user.FillData(false);
            Assert.Equal(user.CreateNoLoginHash(), user.PHash);

            using (frmRoles form = OpenRoles())
            {
                Select(form, "lstUsers", "operator !");
                Click(form, "btnUDelete", "MessageBoxForm", Yes);
            }
            Assert.False(users.ExistUser("operator"));
        }

        // The dialog enables the new password's boxes once the change-password box is ticked.
        [Fact]
        public void UserPasswordIsChangedOnTheDialog()
        {
            AppUser user = AddUser("changed", "old");
            using (ChangeUser change = LanriNorApp.GetInstance<ChangeUser>(new ConstructorArgument("appUserId", user.AppUserId)))
            {
                change.Show();
                Find<CheckBox>(change, "chkChangePwd").Checked = true;
                Assert.True(Find<TextBox>(change, "txtNewPwd").Enabled);
                // The chained assignment puts "new" in both the new and the repeat box.
                Find<TextBox>(change, "txtNewPwd").Text = Find<TextBox>(change, "txtRepeatPwd").Text = "new";
                Click(change, "btnOk");
            }
            Assert.Equal(user.CreatePasswordHash("new"), AppUser.GetUserByName(wtdp, "changed").PHash);
            user.DBDelete();
        }

        // Users change their own password: the old one must be right and the new one repeated.
        [Fact]
        public void OwnPasswordChange()
        {
            AppUser user = AddUser("self", "old");
            // ChangePassword is expected to act on the current application user, so that user is
            // switched to the new one.
            ZendaViaApplication.appUser = user;
            var model = users.GetModel<ChangePasswordModel>();
            model.OldPassword = "wrong";
            model.NewPassword = model.PasswordRepeat = "new";
            // A wrong old password is reported as OldPwd even though the new password and its
            // repeat match.
            Assert.Equal(PWDIssue.OldPwd, users.ChangePassword(model));
            model.OldPassword = "old";
            model.PasswordRepeat = "neu";
            // With the right old password, a mismatched repeat gives NewPwd. The stored hash must
            // then still be that of "old".
            Assert.Equal(PWDIssue.NewPwd, users.ChangePassword(model));
            Assert.Equal(user.CreatePasswordHash("old"), AppUser.GetUserByName(wtdp, "self").PHash);

            model.PasswordRepeat = "new";
            Assert.Equal(PWDIssue.None, users.ChangePassword(model));
            Assert.Equal(user.CreatePasswordHash("new"), AppUser.GetUserByName(wtdp, "self").PHash);
            user.DBDelete();
        }

        // A right is set and cleared by its name; Admins always holds Administration.
        [Fact]
        public void RoleRightIsSetAndCleared()
        {
            roles.AddRole(new RolesAddModel { Name = "Planners" });
            var model = roles.GetModel<RoleRightModel>();
            model.SelectedRole = model.Roles.Single(r => r.UserRole == "Planners");
            model.Administration = true;
            // The right is named by a string. The model is flipped after saving, so Refresh must
            // return the stored value rather than echo the model.
            roles.AddRemoveRoleRight("Administration", model);
            model.Administration = false;
            Assert.True(roles.Refresh(model).Administration);

            model.Administration = false;
            roles.AddRemoveRoleRight("Administration", model);
            model.Administration = true;
            Assert.False(roles.Refresh(model).Administration);

            // For Admins the right reads as set and cannot be changed: IsAdministrationEnabled is
            // false.
            model.SelectedRole = model.Roles.Single(r => r.UserRole == "Admins");
            Assert.True(roles.Refresh(model).Administration);
            Assert.False(model.IsAdministrationEnabled);
            // The Planners role is removed so the next run can create it again.
            AppUserRole.GetRoleByName(wtdp, "Planners").DBDelete();
        }
    }
}
