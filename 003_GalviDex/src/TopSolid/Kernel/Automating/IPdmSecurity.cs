using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Interface of the PDM security service.
	/// <para>The PDM service gives all classes related to security management.</para>
	/// </summary>
	[ServiceContract, AvailableSinceVersion(7, 8, 0)]
	// Visual Studio can reference TopSolid objects
	[ComVisible(true)]
	public interface IPdmSecurity
	{
		/// <summary>
		/// Tests if the security is active in TopSolid.
		/// </summary>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		bool IsSecurityActive();

		/// <summary>
		/// Tests if the project security is active.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		bool IsProjectSecurityActive(PdmObjectId inProjectId);

		/// <summary>
		/// Activates the project security.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		void ActivateProjectSecurity(PdmObjectId inProjectId);

		/// <summary>
		/// Deactivates the project security.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		void DeactivateProjectSecurity(PdmObjectId inProjectId);

		/// <summary>
		/// Gets the permissions on a project document.
		/// </summary>
		/// <param name="inObjectId">The working project id or document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		List<PdmSecurityUserOrGroupPermissions> GetPermissions(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the default folder permissions.
		/// </summary>
		/// <param name="inObjectId">The working project id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		List<PdmSecurityUserOrGroupPermissions> GetDefaultFolderPermissions(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the default document permissions.
		/// </summary>
		/// <param name="inObjectId">The working project id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		List<PdmSecurityUserOrGroupPermissions> GetDefaultDocumentPermissions(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the permissions on a project document.
		/// </summary>
		/// <param name="inObjectId">The working project id or document id.</param>
		/// <param name="inPermissions">The security user or group permissions.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 60)]
		void SetPermissions(PdmObjectId inObjectId, List<PdmSecurityUserOrGroupPermissions> inPermissions);

		/// <summary>
		/// Sets the default folder permissions.
		/// </summary>
		/// <param name="inObjectId">The working project id.</param>
		/// <param name="inPermissions">The security user or group permissions.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void SetDefaultFolderPermissions(PdmObjectId inObjectId, List<PdmSecurityUserOrGroupPermissions> inPermissions);

		/// <summary>
		/// Sets the default document permissions.
		/// </summary>
		/// <param name="inObjectId">The working project id.</param>
		/// <param name="inPermissions">The security user or group permissions.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void SetDefaultDocumentPermissions(PdmObjectId inObjectId, List<PdmSecurityUserOrGroupPermissions> inPermissions);

		/// <summary>
		/// Test if the current has a given right on a document.
		/// </summary>
		/// <param name="inObjectId">The working project id or document id.</param>
		/// <param name="inRight">The right to test.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		bool HasRight(PdmObjectId inObjectId, PdmRight inRight);
	}
}
