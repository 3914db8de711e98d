using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This interface defines services to access security of TopSolid'Pdm.
	/// </summary>
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 8)]
	public interface IPdmSecurity
	{
		/// <summary>
		/// Determines whether PDM security is active.
		/// </summary>
		/// <returns><c>true</c> if PDM security is active, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		bool IsSecurityActive();

		/// <summary>
		/// Determines whether the project designated by <paramref name="inProjectId"/> has a specific security.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <returns><c>true</c> if the project designated by <paramref name="inProjectId"/> is a special security project, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		bool IsProjectSecurityActive(PdmObjectId inProjectId);

		/// <summary>
		/// Activates specific security for the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		void ActivateProjectSecurity(PdmObjectId inProjectId);

		/// <summary>
		/// Deactivates specific security for the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		void DeactivateProjectSecurity(PdmObjectId inProjectId);

		/// <summary>
		/// Gets the permissions for users and user groups on object designated by <paramref name="inObjectId"/>
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>For each user group and user of the project, the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		List<PdmSecurityUserOrGroupPermissions> GetPermissions(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the default folder permissions.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the project</param>
		/// <returns>For each user group and user of the project, the default permissions set when creating a folder in the project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		List<PdmSecurityUserOrGroupPermissions> GetDefaultFolderPermissions(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the default document permissions.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the project</param>
		/// <returns>For each user group and user of the project, the default permissions set when creating a document in the project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		List<PdmSecurityUserOrGroupPermissions> GetDefaultDocumentPermissions(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the permissions for users and user groups on object designated by <paramref name="inObjectId"/>
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inPermissions">For each user group and user of the project, the new permissions of the document or folder designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 60)]
		void SetPermissions(PdmObjectId inObjectId, List<PdmSecurityUserOrGroupPermissions> inPermissions);

		/// <summary>
		/// Sets the default folder permissions.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the project</param>
		/// <param name="inPermissions">For each user group and user of the project, the new default permissions set when creating a folder in the project.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void SetDefaultFolderPermissions(PdmObjectId inObjectId, List<PdmSecurityUserOrGroupPermissions> inPermissions);

		/// <summary>
		/// Sets the default document permissions.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the project.</param>
		/// <param name="inPermissions">For each user group and user of the project, the new default permissions set when creating a document in the project.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void SetDefaultDocumentPermissions(PdmObjectId inObjectId, List<PdmSecurityUserOrGroupPermissions> inPermissions);

		/// <summary>
		/// Determines whether the location designated by <paramref name="inObjectId"/> has a right.
		/// </summary>
		/// <param name="inObjectId">The project, folder or document to check.</param>
		/// <param name="inRight">The right descriptor.</param>
		/// <returns><c>true</c> if the location designated by <paramref name="inObjectId"/> has the right designated by <paramref name="inRight"/>, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		bool HasRight(PdmObjectId inObjectId, PdmRight inRight);
	}
}
