using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This interface defines services to access administration of TopSolid'Pdm.
	/// </summary>
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 6, 301, 160)]
	public interface IPdmAdmin
	{
		/// <summary>
		/// Gets a value indicating whether the session has the rights of admin.
		/// </summary>
		[AvailableSinceVersion(7, 6, 301, 160)]
		bool IsAdmin { [OperationContract] get; }

		/// <summary>
		/// Gets the login of the opened session.
		/// </summary>
		/// <remarks>
		/// The current login is the login of the current PDF user if a PDM connection is available, otherwise the localsession login is returned (lto_admin).
		/// In TopSolid'Brep, a login must be specified for <see cref="IPdmAdmin"/> interface.
		/// </remarks>
		[AvailableSinceVersion(7, 8, 303, 100)]
		string Login { [OperationContract] get; }

		/// <summary>
		/// Gets the logins of the users or of the inactive users.
		/// </summary>
		/// <param name="inGetsActiveUsers"><c>true</c> to get active users, <c>false</c> to not get active users.</param>
		/// <param name="inGetsInactiveUsers"><c>true</c> to get inactive users, <c>false</c> to not get inactive users.</param>
		/// <returns>The logins of the users, those of active users if <paramref name="inGetsActiveUsers"/> is <c>true</c>
		/// and those of inactive users if <paramref name="inGetsInactiveUsers"/> is <c>true</c>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		List<string> GetUsers(bool inGetsActiveUsers, bool inGetsInactiveUsers);

		/// <summary>
		/// Gets the logins of the connected users.
		/// </summary>
		/// <returns>The logins of the users which currenlty have a connected session.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 300, 120)]
		List<string> GetConnectedUsers();

		/// <summary>
		/// Determines whether the user designated by its login <paramref name="inLogin"/> is active.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <returns><c>true</c> if the user designated by <paramref name="inLogin"/> is active, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		bool IsUserActive(string inLogin);

		/// <summary>
		/// Activates the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		void ActivateUser(string inLogin);

		/// <summary>
		/// Deactivates the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		void DeactivateUser(string inLogin);

		/// <summary>
		/// Creates a user.
		/// </summary>
		/// <param name="inFirstName">The first name of the user to create.</param>
		/// <param name="inLastName">The last name of the user to create.</param>
		/// <param name="inInitials">The initials of the user to create.</param>
		/// <param name="inLogin">The login of the user to create.</param>
		/// <param name="inPassword">The password of the user to create.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		void CreateUser(string inFirstName, string inLastName, string inInitials, string inLogin, string inPassword);

		/// <summary>
		/// Gets the names of the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="outFirstName">The first name of the user designated by <paramref name="inLogin"/>.</param>
		/// <param name="outLastName">The last name of the user designated by <paramref name="inLogin"/>.</param>
		/// <param name="outInitials">The initials of the user designated by <paramref name="inLogin"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		void GetUserName(string inLogin, out string outFirstName, out string outLastName, out string outInitials);

		/// <summary>
		/// Sets the names of the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="inFirstName">The new first name of the user designated by <paramref name="inLogin"/>.</param>
		/// <param name="inLastName">The new last name of the user designated by <paramref name="inLogin"/>.</param>
		/// <param name="inInitials">The new initials of the user designated by <paramref name="inLogin"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		void SetUserName(string inLogin, string inFirstName, string inLastName, string inInitials);

		/// <summary>
		/// Sets the password of the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="inPassword">The new password of the user designated by <paramref name="inLogin"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 160)]
		void SetUserPassword(string inLogin, string inPassword);

		/// <summary>
		/// Gets the email address of the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <returns>The email address of the user designated by <paramref name="inLogin"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		string GetUserEmailAddress(string inLogin);

		/// <summary>
		/// Sets the email address of the user designated by its login <paramref name="inLogin"/>.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="inEmailAddress">The new email address of the user designated by <paramref name="inLogin"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		void SetUserEmailAddress(string inLogin, string inEmailAddress);

		/// <summary>
		/// Gets active user groups or inactive user groups.
		/// </summary>
		/// <param name="inGetsActiveUserGroups"><c>true</c> to get active user groups, <c>false</c> to not get active user groups.</param>
		/// <param name="inGetsInactiveUserGroups"><c>true</c> to get inactive user groups, <c>false</c> to not get inactive user groups.</param>
		/// <returns>The object identifiers of the user groups.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		List<PdmObjectId> GetUserGroups(bool inGetsActiveUserGroups, bool inGetsInactiveUserGroups);

		/// <summary>
		/// Gets the name of the user group designated by <paramref name="inUserGroupId"/>.
		/// </summary>
		/// <param name="inUserGroupId">The object identifier of the user group.</param>
		/// <param name="outName">The name of the user group designated by <paramref name="inUserGroupId"/>.</param>
		/// <param name="outDescription">The description of the user group <paramref name="inUserGroupId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		void GetUserGroupName(PdmObjectId inUserGroupId, out string outName, out string outDescription);

		/// <summary>
		/// Gets the logins of the users belonging to the user group designated by the object identifier <paramref name="inUserGroupId"/>.
		/// </summary>
		/// <param name="inUserGroupId">The object identifier of the user group.</param>
		/// <returns>The logins of the users of the user group designated by <paramref name="inUserGroupId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		List<string> GetUserGroupUserLogins(PdmObjectId inUserGroupId);
	}
}
