/*
 * Builds and updates the view models for the user dialogs (change password, change user, add user)
 * and runs the matching account operations on AppUser records. GetModel and Refresh dispatch on
 * the model type to private builders and typed Refresh overloads. The builders call Refresh before
 * returning, so the enable flags are consistent from the start. Password checks go through
 * UserService. The account of the logged-in user comes from ZendaViaApplication.appUser.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AutoMapper;
using LanriNor.Business.Interfaces;
using LanriNor.Shared.Enums;
using LanriNor.Models;
using GalviDex.Platform.Business.BusinessService;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Business.BusinessFacade
{
	public class UserFacade : BaseBusinessFacade, IUserService
	{
		/// <summary>
		/// Performs the password validation and hashing used by ChangePassword and ChangeUser.
		/// </summary>
		private readonly UserService _userService;

		public UserFacade(UserService userService)
		{
			_userService = userService;
		}

		/// <summary>
		/// GETMODEL
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		public T GetModel<T>(params object[] list) where T : BaseModel
		{
			// ChangeUserModel needs the user id as an int in list[0]; any other argument there
			// makes the cast throw. Unlisted types throw NotSupportedException.
			if (typeof(T) == typeof(ChangePasswordModel))
				return (T)(object)GetChangePasswordModel();
			if (typeof(T) == typeof(ChangeUserModel))
				return (T)(object)GetChangeUserModel((int)list[0]);
			if (typeof(T) == typeof(AddUserModel))
				return (T)(object)GetAddUserModel();

			throw new NotSupportedException();
		}

		private BaseModel GetChangePasswordModel()
		{
			// Users in maintenance mode can change the password without entering the old one.
			return new ChangePasswordModel { IsEnterOldPassword = !ZendaViaApplication.appUser.Maintenance };
		}

		private BaseModel GetChangeUserModel(int appUserId)
		{
			ChangeUserModel model = new ChangeUserModel();

			AppUser usr = new AppUser(WTDataProvider.GetDefaultInstance(), appUserId);
			usr.FillData(loadBLOBs: true);

			AppUser loggedInUser = ZendaViaApplication.appUser;

			model.Id = usr.AppUserId;
			model.AppUserName = usr.Name;
			model.IsEnterOldPassword = false;
			// A user counts as no-login when the stored hash equals the no-login hash. The name
			// "admin", compared case-insensitively, is never treated as no-login and cannot be
			// switched to it.
			model.IsNoLogin = (usr.PHash == usr.CreateNoLoginHash() && !usr.Name.Equals("admin", StringComparison.InvariantCultureIgnoreCase));
			model.IsNoLoginEnabled = !usr.Name.Equals("admin", StringComparison.InvariantCultureIgnoreCase);

			return Refresh(model);
		}

		private BaseModel GetAddUserModel()
		{
			AddUserModel model = new AddUserModel();
			// The default for the no-login option comes from the stored setting.
			model.IsNoLogin = TempSettings.GetInstance().UserAddNoLogin;

			return Refresh(model);
		}

		/// <summary>
		/// REFRESH
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="model"></param>
		/// <returns></returns>
		public T Refresh<T>(T model) where T : BaseModel
		{
			if (typeof(T) == typeof(ChangeUserModel))
				return (T)(object)Refresh((ChangeUserModel)(object)model);
			if (typeof(T) == typeof(AddUserModel))
				return (T)(object)Refresh((AddUserModel)(object)model);
			throw new NotSupportedException();
		}

		public BaseModel Refresh(ChangeUserModel model)
		{
			AppUser usr = new AppUser(WTDataProvider.GetDefaultInstance(), model.Id);
			usr.FillData(loadBLOBs: true);

			AppUser loggedInUser = ZendaViaApplication.appUser;

			// The old password is required only when the user changes their own password. The
			// account must not be no-login, either as chosen or as stored, and the logged-in user
			// must not be in maintenance mode.
			model.IsEnterOldPassword = (usr.Name == loggedInUser.Name) && model.IsNoLogin == false && usr.PHash != usr.CreateNoLoginHash() && model.IsChangePassword && loggedInUser.Maintenance == false;
			model.IsEnterNewPassword = model.IsChangePassword;
			model.IsEnterPasswordRepeat = model.IsChangePassword;

			if (model.IsNoLogin)
				model.IsChangePassword = !model.IsNoLogin;

			// Changing the password is disabled while no-login is chosen or already stored.
			model.IsChangePasswordEnabled = (!model.IsNoLogin && usr.PHash != usr.CreateNoLoginHash());

			return model;
		}

		public BaseModel Refresh(AddUserModel model)
		{
			model.IsNewPasswordEnabled = !model.IsNoLogin;
			model.IsRepeatPasswordEnabled = !model.IsNoLogin;

			return model;
		}

		/// <summary>
		/// Changepassword(model)
		/// </summary>
		/// <param name="model"></param>
		/// <returns> Change Password</returns>	
		public PWDIssue ChangePassword(ChangePasswordModel model)
		{
			AppUser usr = ZendaViaApplication.appUser;

			// The record is saved only when UserService reports no issue.
			PWDIssue pwDispo = _userService.ChangePassword(usr, model.OldPassword, model.NewPassword, model.PasswordRepeat, model.IsEnterOldPassword);
			if (pwDispo == PWDIssue.None)
				usr.DBUpdate();

			return pwDispo;
		}

		/// <summary>
		/// ChangeUser(model)
		/// </summary>
		/// <param name="model"></param>
		/// <returns> Change new User</returns>	
		public PWDIssue ChangeUser(ChangeUserModel model)
		{
			AppUser usr = new AppUser(WTDataProvider.GetDefaultInstance(), model.Id);
			usr.FillData(loadBLOBs: true);

			PWDIssue pwDispo = PWDIssue.None;

			// With no-login chosen, the password fields are ignored and the hash is replaced by
			// the no-login hash. Otherwise the password changes only if IsChangePassword is set.
			// Any issue returns at once, without saving.
			if (!model.IsNoLogin)
			{
				if (model.IsChangePassword)
				{
					pwDispo = _userService.ChangePassword(usr, model.OldPassword, model.NewPassword, model.PasswordRepeat, model.IsEnterOldPassword);
				}
				if (pwDispo != PWDIssue.None)
					return pwDispo;
			}
			else
				usr.PHash = usr.CreateNoLoginHash();

			usr.DBUpdate();

			return pwDispo;
		}

		/// <summary>
		/// AddUser(model)
		/// </summary>
		/// <param name="model"></param>
		/// <returns> Add new User</returns>	
		public AddUserModel AddUser(AddUserModel model)
		{
			// The repeat check is skipped for no-login users. On a mismatch, the model comes back
			// with the error flag set and nothing is written.
			if (model.IsNoLogin == false && model.NewPassword != model.PasswordRepeat)
			{
				model.IsPasswordNoMatchVisible = true;
				return model;
			}
			else
			{
				WTDataProvider DP = WTDataProvider.GetDefaultInstance();
				AppUser usr = new AppUser();
				usr.WTDP = DP;
				usr.Name = model.Name;
				// The row is first inserted with only the name. The hash is set afterwards and
				// saved by a second update.
				usr.DBInsert();
				if (model.IsNoLogin)
					usr.PHash = usr.CreateNoLoginHash();
				else
					usr.PHash = usr.CreatePasswordHash(model.NewPassword);
				usr.DBUpdate();
			}

			// Null means the user was created. A returned model means the passwords did not match.
			return null;
		}

		/// <summary>
		/// ExistUser(model)
		/// </summary>
		/// <param name="name"></param>
		/// <returns> name exist or not</returns>	
		public bool ExistUser(string name)
		{
			// A name exists when a lookup by name returns a user.
			return AppUser.GetUserByName(WTDataProvider.GetDefaultInstance(), name) != null;
		}

		/// <summary>
		/// GetUsers(userRoleId)
		/// </summary>
		/// <param name="userRoleId"></param>
		/// <returns> Users of role ID</returns>	
		public ObservableCollection<UserItemModel> GetUsers(int userRoleId)
		{
			AppUserRoleNILUsers users = new AppUserRoleNILUsers(WTDataProvider.GetDefaultInstance());
			users.Load(userRoleId);
            // AutoMapper turns the loaded role members into item models. The ObservableCollection
            // raises change notifications when items are added or removed.
            IList<UserItemModel> mappedUsers = Mapper.Map<IList<UserItemModel>>(users);
            return new ObservableCollection<UserItemModel>(mappedUsers);
		}

		/// <summary>
		/// DeleteUser(user)
		/// </summary>
		/// <param name="user"></param>
		/// <returns>delete seletet user</returns>	
		public void DeleteUser(UserItemModel user)
		{
			AppUser usr = new AppUser(WTDataProvider.GetDefaultInstance(), user.AppUserId);
			// Deletes by id without loading the record first.
			usr.DBDelete();
		}
	}
}
