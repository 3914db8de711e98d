using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Interface of the PDM for adminstrator service.
	/// <para>The PDM service gives all classes related to PDM management.</para>
	/// </summary>
	[ServiceContract, AvailableSinceVersion(7, 6, 301, 160)]
	// Visual Studio can reference TopSolid objects
	[ComVisible(true)]
	public interface IPdmAdmin
	{
		/// <summary>
		/// Tests if the logged user is an administrator.
		/// </summary>
		[AvailableSinceVersion(7, 6, 301, 160)]
		bool IsAdmin { [OperationContract] get; }

		/// <summary>
		/// Gets the logged user login, or empty if no user is logged in
		/// </summary>
		[AvailableSinceVersion(7, 8, 303, 100)]
		string Login { [OperationContract] get; }

		/// <summary>
		/// Gets the login list of the users.
		/// </summary>
		/// <param name="inGetsActiveUsers">Indicates whether to get the active users.</param>
		/// <param name="inGetsInactiveUsers">Indicates whether to get the inactive users.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		List<string> GetUsers(bool inGetsActiveUsers, bool inGetsInactiveUsers);

		/// <summary>
		/// Tests if a user is active.
		/// <para> <paramref name="inLogin"/> is not case sensitive. The method fails if the user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The login of the user to test.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		bool IsUserActive(string inLogin);

		/// <summary>
		/// Activates a user.
		/// <para> The method fails if a user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The login of the user to activate.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		void ActivateUser(string inLogin);

		/// <summary>
		/// Deactivates a user.
		/// <para> The method fails if a user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The login of the user to deactivate.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		void DeactivateUser(string inLogin);

		/// <summary>
		/// Creates a user.
		/// </summary>
		/// <param name="inFirstName">The first name.</param>
		/// <param name="inLastName">The last name.</param>
		/// <param name="inInitials">The initials.</param>
		/// <param name="inLogin">The login.<para>The method fails if no login is given or if a user, active or not, with the same login exists.</para></param>
		/// <param name="inPassword">The password.<para>The method fails if no password is given.</para></param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		void CreateUser(string inFirstName, string inLastName, string inInitials, string inLogin, string inPassword);

		/// <summary>
		/// Gets the name i.e. first name and last name and initials of a user.
		/// <para>The method fails if the user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="outFirstName">the first name.</param>
		/// <param name="outLastName">The last name.</param>
		/// <param name="outInitials">The initials.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		void GetUserName(string inLogin, out string outFirstName, out string outLastName, out string outInitials);

		/// <summary>
		/// Sets the name i.e. first name and last name and initials of a user.
		/// <para>The method fails if the user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="inFirstName">the first name.</param>
		/// <param name="inLastName">The last name.</param>
		/// <param name="inInitials">The initials.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		void SetUserName(string inLogin, string inFirstName, string inLastName, string inInitials);

		/// <summary>
		/// Sets the password of a user.
		/// <para>The method fails if the user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <param name="inPassword">The password to set.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 160)]
		void SetUserPassword(string inLogin, string inPassword);

		/// <summary>
		/// Gets the e-mail adress of a user.
		/// </summary>
		/// <param name="inLogin">The login of the user.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		string GetUserEmailAddress(string inLogin);

		/// <summary>
		/// Sets the e-mail adress of a user.
		/// <para>The method fails if the user does not exist.</para>
		/// </summary>
		/// <param name="inLogin">The user login.</param>
		/// <param name="inEmailAddress">The email address to set.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		void SetUserEmailAddress(string inLogin, string inEmailAddress);

		/// <summary>
		/// Gets the user groups ids.
		/// </summary>
		/// <param name="inGetsActiveUserGroups">Indicates whether to get the active user groups.</param>
		/// <param name="inGetsInactiveUserGroups">Indicates whether to get the inactive user groups.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		List<PdmObjectId> GetUserGroups(bool inGetsActiveUserGroups, bool inGetsInactiveUserGroups);

		/// <summary>
		/// Gets the name and the description of a user group.
		/// </summary>
		/// <param name="inUserGroupId">The user group id.</param>
		/// <param name="outName">The returned name.</param>
		/// <param name="outDescription">The returned description.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		void GetUserGroupName(PdmObjectId inUserGroupId, out string outName, out string outDescription);

		/// <summary>
		/// Gets the user logins of a user group.
		/// </summary>
		/// <param name="inUserGroupId">The user group id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		List<string> GetUserGroupUserLogins(PdmObjectId inUserGroupId);
	}
}
