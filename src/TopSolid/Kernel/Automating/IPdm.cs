using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This interface defines services to access documents in TopSolid'Pdm.
	/// </summary>
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 6, 0)]
	public interface IPdm
	{
		/// <summary>
		/// Gets the object identifier of the root folder fo working projects.
		/// </summary>
		/// <returns>The object identifier of the root folder for working projects.</returns>
		[AvailableSinceVersion(7, 9)]
		PdmProjectFolderId WorkingProjectsRootFolder { [OperationContract] get; }

		/// <summary>
		/// Gets the object identifier of the root folder of library projects.
		/// </summary>
		/// <returns>The object identifier of the root folder of library projects.</returns>
		[AvailableSinceVersion(7, 9)]
		PdmProjectFolderId LibraryProjectsRootFolder { [OperationContract] get; }

		/// <summary>
		/// Determines whether the document or folder designated by <paramref name="inObjectId"/> exists.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder to check.</param>
		/// <returns><c>true</c> if the document or folder designated by <paramref name="inObjectId"/> exists in the PDM, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 120)]
		bool Exists(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the object identifiers of working projects and (or) of library projects.
		/// </summary>
		/// <param name="inGetsWorkingProjects"><c>true</c> to get working projects, <c>false</c> to not get working projects.</param>
		/// <param name="inGetsLibraryProjects"><c>true</c> to get library projects, <c>false</c> to not get library projects.</param>
		/// <returns>The object identifiers of the projects satisfying the condition on working/library projects.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> GetProjects(bool inGetsWorkingProjects, bool inGetsLibraryProjects);

		/// <summary>
		/// Determines whether the project designated by <paramref name="inProjectId"/> is a library project.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project to check.</param>
		/// <returns><c>true</c> if the project designated by <paramref name="inProjectId"/> is a library project, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		bool IsLibraryProject(PdmObjectId inProjectId);

		/// <summary>
		/// Determines whether the folder designated by <paramref name="inObjectId"/> has constituents.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the folder to check.</param>
		/// <returns><c>true</c> if the folder designated by <paramref name="inObjectId"/> has constituents, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		bool HasConstituents(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the constituents of the folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the folder.</param>
		/// <param name="outFolderIds">The object identifiers of the folders constituting the folder designated by <paramref name="inObjectId"/>.</param>
		/// <param name="outDocumentObjectIds">The object identifiers of the documents constituting the folder designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 120)]
		void GetConstituents(PdmObjectId inObjectId, out List<PdmObjectId> outFolderIds, out List<PdmObjectId> outDocumentObjectIds);

		/// <summary>
		/// Searches for projects by a name.
		/// </summary>
		/// <param name="inProjectName">The project name.</param>
		/// <returns>The object identifiers of the projects of the specified name.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> SearchProjectByName(string inProjectName);

		/// <summary>
		/// Searches for documents (or folders) by a name in the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="inDocumentName">The document name.</param>
		/// <returns>The object identifiers of the documents (or folders) of the specified name in the specified project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> SearchDocumentByName(PdmObjectId inProjectId, string inDocumentName);

		/// <summary>
		/// Searches for documents (or folders) with a name in the project designated by <paramref name="inProjectId"/>.
		/// Wildcards are allowed in <paramref name="inDocumentName"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="inDocumentName">The document name (wildcards are allowed).</param>
		/// <returns>The object identifiers of the documents (or folders) of the specified name in the specified project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		List<PdmObjectId> SearchDocumentByNameWithWildcards(PdmObjectId inProjectId, string inDocumentName);

		/// <summary>
		/// Searches for documents (or folders) by a part number in the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="inPartNumber">The part number.</param>
		/// <returns>The object identifiers of the documents of the specified part number in the specified project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		List<PdmObjectId> SearchDocumentByPartNumber(PdmObjectId inProjectId, string inPartNumber);


		/// <summary>
		/// Searches for documents (or folders) with a part number in the project designated by <paramref name="inProjectId"/>.
		/// Wildcards are allowed in <paramref name="inPartNumber"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="inPartNumber">The part number (wildcards are allowed).</param>
		/// <returns>The object identifiers of the documents (or folders) of the specified part number in the specified project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		List<PdmObjectId> SearchDocumentByPartNumberWithWildcards(PdmObjectId inProjectId, string inPartNumber);

		/// <summary>
		/// Searches for a document by a universal ID in the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="inDomain">The domain.</param>
		/// <param name="inName">The name.</param>
		/// <returns>The object identifier of the document of the specifed universal identifier in the specified project.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId SearchDocumentByUniversalId(PdmObjectId inProjectId, string inDomain, string inName);

		/// <summary>
		/// Creates a project.
		/// </summary>
		/// <param name="inProjectName">The project name.</param>
		/// <param name="inIsLibrary"><c>true</c> to create a library project, <c>false</c> to create a working project.</param>
		/// <returns>The object identifier of the project created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateProject(string inProjectName, bool inIsLibrary);

		/// <summary>
		/// Creates a project with the specified template project.
		/// </summary>
		/// <param name="inProjectName">The project name.</param>
		/// <param name="inTemplateObjectId">The object identifier of the template project.</param>
		/// <returns>The object identifier of the project created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		PdmObjectId CreateProjectWithTemplate(string inProjectName, PdmObjectId inTemplateObjectId);

		/// <summary>
		/// Opens in the session the major revision designated by its minor revision identifier <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revison identifier</param>
		/// <param name="inReadOnly"><c>true</c> to open the major revision in read-only mode, <c>false</c> to open it in read-write mode (check-out).</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void OpenMinorRevision(PdmMinorRevisionId inMinorRevisionId, bool inReadOnly);

		/// <summary>
		/// Opens in the session the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <remarks>
		/// Used to open a project which is not currently owned by the PDM session.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 100)]
		void OpenProject(PdmObjectId inProjectId);

		/// <summary>
		/// Creates a folder in the folder, or project, designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the owner of the folder to be created.</param>
		/// <param name="inFolderName">The folder name.</param>
		/// <returns>The object identifier of the folder created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateFolder(PdmObjectId inObjectId, string inFolderName);

		/// <summary>
		/// Checks out the document designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void CheckOut(PdmObjectId inObjectId);

		/// <summary>
		/// Checks in the document or the folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or the folder.</param>
		/// <param name="inRecurses"><c>true</c> to check in recursively, which means all checked out documents in the folder designated by <paramref name="inObjectId"/> is also checked in, <c>false</c> to check in only the document or the folder designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void CheckIn(PdmObjectId inObjectId, bool inRecurses);

		/// <summary>
		/// Checks in documents and folders designated by the object identifiers in <paramref name="inObjectIds"/>.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of documents and folders to check in.</param>
		/// <param name="inRecurses"><c>true</c> to check in recursively, <c>false</c> to check in only the documents and folders designated by <paramref name="inObjectIds"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void CheckInSeveral(List<PdmObjectId> inObjectIds, bool inRecurses);

		/// <summary>
		/// Determines whether the documents or the folders designated by <paramref name="inObjectId"/> contains unsaved documents within the TopSolid session.
		/// </summary>
		/// <param name="inObjectId">The project or folder object identifier to be checked.</param>
		/// <returns><c>true</c> if the documents or the folders designated by <paramref name="inObjectId"/> contains unsaved documents in the TopSolid session, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 80)]
		bool IsDirty(PdmObjectId inObjectId);

		/// <summary>
		/// Ensures the documents or the folders designated by <paramref name="inObjectId"/> no longer contains unsaved documents within the TopSolid session.
		/// </summary>
		/// <param name="inObjectId">The project or folder object identifier to be checked.</param>
		/// <remarks>
		/// Does nothing if no document saving must be done.
		/// TopSolid dialog boxes may be opened if some documents must be saved.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 80)]
		void EnsureIsDirty(PdmObjectId inObjectId);

		/// <summary>
		/// Saves the documents and folders contained in the folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the folder to save.</param>
		/// <param name="inRecurses"><c>true</c> to apply recursively, which means all checked out documents and folders in the folder designated by <paramref name="inObjectId"/> is also saved, <c>false</c> to save only the documents and folders contained in the folder designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void Save(PdmObjectId inObjectId, bool inRecurses);

		/// <summary>
		/// Saves the documents and folders designated by the identifiers in <paramref name="inObjectIds"/>.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of the documents and the folders to save.</param>
		/// <param name="inRecurses"><c>true</c> to apply recursively, which means all checked out documents and folders in the folders designated by <paramref name="inObjectIds"/> is also saved, <c>false</c> to save only the documents and folders designated by <paramref name="inObjectIds"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void SaveSeveral(List<PdmObjectId> inObjectIds, bool inRecurses);

		/// <summary>
		/// Gets the owner of the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The object identifier of the owner of the document or folder designated by <paramref name="inObjectId"/>. If owner is null, returns a null object identifier (PdmObjectId.Null).</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId GetOwner(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the referenced projects of the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <returns>The object identifiers of the projects which are referenced by the project designated by <paramref name="inProjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> GetReferencedProjects(PdmObjectId inProjectId);

		/// <summary>
		/// Adds the projects designated by the object identifiers in <paramref name="inReferencedProjectIds"/> to be referenced by the project designated by<paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="inReferencedProjectIds">The object identifiers of the projects to be referenced by the project designated by <paramref name="inProjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void AddReferencedProjects(PdmObjectId inProjectId, List<PdmObjectId> inReferencedProjectIds);

		/// <summary>
		/// Gets the state of the document or folder of the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The state of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 120)]
		PdmObjectState GetState(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the type of the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="outExtension">The extension of the document if the document is recognized by TopSolid'Design, by null otherwise.
		/// Null if the object designates a folder.</param>
		/// <returns>The type of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 120)]
		PdmObjectType GetType(PdmObjectId inObjectId, out string outExtension);

		/// <summary>
		/// Undoes the modifications since the last check out in the document designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document to restore.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void UndoCheckOut(PdmObjectId inObjectId);

		/// <summary>
		/// Restores the document designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document to restore.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void Restore(PdmObjectId inObjectId);

		/// <summary>
		/// Restores the document designated by <paramref name="inObjectId"/> to its state at the last save issued by the current TopSolid session.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document to restore.</param>
		/// <remarks>
		/// No-op if the document designated by <paramref name="inObjectId"/> has not been saved since the beginning of TopSolid session.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void RestoreLastSave(PdmObjectId inObjectId);

		/// <summary>
		/// Restores the document designated by its minor revision identifier <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision identifier of the document to restore.</param>
		/// <remarks>
		/// No-op if the document designated by <paramref name="inMinorRevisionId"/> is currently checked out.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void RestoreMinorRevision(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the name of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The name of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		string GetName(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the name of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inName">The new name of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetName(PdmObjectId inObjectId, string inName);

		/// <summary>
		/// Gets the description of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The description of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetDescription(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the description of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inDescription">The new description of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetDescription(PdmObjectId inObjectId, string inDescription);

		/// <summary>
		/// Gets the part number of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The part number of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetPartNumber(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the part number of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inPartNumber">The new part number of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetPartNumber(PdmObjectId inObjectId, string inPartNumber);

		/// <summary>
		/// Gets the manufacturer of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The manufacturer of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetManufacturer(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the manufacturer of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inManufacturer">The new manufacturer of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetManufacturer(PdmObjectId inObjectId, string inManufacturer);

		/// <summary>
		/// Gets the manufacturer part number of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The manufacturer part number of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetManufacturerPartNumber(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the manufacturer part number of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inManufacturerPartNumber">The manufacturer part number of the new document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetManufacturerPartNumber(PdmObjectId inObjectId, string inManufacturerPartNumber);

		/// <summary>
		/// Gets the complementary part number of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The complementary part number of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetComplementaryPartNumber(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the complementary part number of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inComplementaryPartNumber">The complementary part number of the new document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetComplementaryPartNumber(PdmObjectId inObjectId, string inComplementaryPartNumber);

		/// <summary>
		/// Gets the comment of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The comment of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetComment(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the comment of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inComment">The new comment of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetComment(PdmObjectId inObjectId, string inComment);

		/// <summary>
		/// Gets the author of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The author of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		string GetAuthor(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the author of the documentr or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inAuthor">The new author of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		void SetAuthor(PdmObjectId inObjectId, string inAuthor);

		/// <summary>
		/// Gets the major and minor revision texts of the document designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document.</param>
		/// <param name="outMajorText">The major revision text of the document designated by <paramref name="inObjectId"/>.</param>
		/// <param name="outMinorText">The minor revision text of the document designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 80)]
		void GetRevisionTexts(PdmObjectId inObjectId, out string outMajorText, out string outMinorText);

		/// <summary>
		/// Sets the major and minor revision texts of the document designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document.</param>
		/// <param name="inMajorText">The new value of the major revision text of the document designated by <paramref name="inObjectId"/>.</param>
		/// <param name="inMinorText">The new value of the minor revision text of the document designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 80)]
		void SetRevisionTexts(PdmObjectId inObjectId, string inMajorText, string inMinorText);

		/// <summary>
		/// Gets the text value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inPropertyObjectId">The object identifier of the property definition in the document or folder designated by <paramref name="inObjectId"/>.</param>
		/// <returns>The text value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 40)]
		string GetTextUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId);

		/// <summary>
		/// Sets the text value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inPropertyObjectId">The object identifier of the property definition in the document or folder designated by <paramref name="inObjectId"/>.</param>
		/// <param name="inValue">The new text value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 40)]
		void SetTextUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId, string inValue);

		/// <summary>
		/// Gets the real value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inPropertyObjectId">The object identifier of the property definition in the document or folder designated by <paramref name="inObjectId"/>.</param>
		/// <returns>The real value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>. Null if outside bounds.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 40)]
		Real? GetRealUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId);

		/// <summary>
		/// Sets the real value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inPropertyObjectId">The object identifier of the property definition in the document or folder designated by <paramref name="inObjectId"/>.</param>
		/// <param name="inValue">The new real value of the user-defined property designated by <paramref name="inPropertyObjectId"/> in the document or folder designated by <paramref name="inObjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 300, 40)]
		void SetRealUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId, Real inValue);

		/// <summary>
		/// Gets the object identifier of the project designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document of folder.</param>
		/// <returns>The object identifier of the project of the document or folder designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId GetProject(PdmObjectId inObjectId);

		/// <summary>
		/// Imports a TopSolidConnector package from a file to the PDM as a clone.
		/// </summary>
		/// <param name="inFileFullPath">The full path of the TopSolidConnector package file.</param>
		/// <returns>The object identifiers of the documents created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 200)]
		List<PdmObjectId> ImportPackageAsReplication(string inFileFullPath);

		/// <summary>
		/// Imports a TopSolidConnector package from a file to the PDM as a distinct copy.
		/// </summary>
		/// <param name="inFileFullPath">The full path of the TopSolidConnector package file.</param>
		/// <param name="inResetsCreationProperties">if set to <c>true</c> resets creation properties.</param>
		/// <param name="inAllowsPartNumbering">if set to <c>true</c> allows part numbering.</param>
		/// <returns>The object identifiers of the documents created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 200)]
		List<PdmObjectId> ImportPackageAsDistinctCopy(string inFileFullPath, bool inResetsCreationProperties, bool inAllowsPartNumbering);

		/// <summary>
		/// Includes a TopSolid package as a distinct copy in the folder designated by <paramref name="inContainerId"/>.
		/// </summary>
		/// <param name="inFileFullPath">The full path of the TopSolidConnector package file.</param>
		/// <param name="inResetsCreationProperties">if set to <c>true</c> resets creation properties.</param>
		/// <param name="inAllowsPartNumbering">if set to <c>true</c> allows part numbering.</param>
		/// <param name="inContainerId">The object identifier of the container folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 200)]
		void IncludePackageAsDistinctCopy(string inFileFullPath, bool inResetsCreationProperties, bool inAllowsPartNumbering, PdmObjectId inContainerId);

		/// <summary>
		/// Exports TopSolidConnector package in a file from the PDM.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of documents and folders to export.</param>
		/// <param name="inExportsForDelivery">if set to <c>true</c> exports for delivery.</param>
		/// <param name="inExportsIncrementalPackage">if set to <c>true</c> exports incremental package.</param>
		/// <param name="inFileFullPath">The full path of the TopSolidConnector package file.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void ExportPackage(List<PdmObjectId> inObjectIds, bool inExportsForDelivery, bool inExportsIncrementalPackage, string inFileFullPath);

		/// <summary>
		/// Exports viewer package in a file from the PDM.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of documents and folders to export.</param>
		/// <param name="inExportsForDelivery">if set to <c>true</c> exports for delivery.</param>
		/// <param name="inExportsIncrementalPackage">if set to <c>true</c> exports incremental package.</param>
		/// <param name="inAllowsMeasurement">if set to <c>true</c> allows measurement.</param>
		/// <param name="inFileFullPath">The full path of the viewer package file.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 200)]
		void ExportViewerPackage(List<PdmObjectId> inObjectIds, bool inExportsForDelivery, bool inExportsIncrementalPackage, bool inAllowsMeasurement, string inFileFullPath);

		/// <summary>
		/// Exports persistent executable package in a file from the PDM.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of documents and folders to export.</param>
		/// <param name="inExportsForDelivery">if set to <c>true</c> exports for delivery.</param>
		/// <param name="inExportsIncrementalPackage">if set to <c>true</c> exports incremental package.</param>
		/// <param name="inAllowsMeasurement">if set to <c>true</c> allows measurement.</param>
		/// <param name="inFileFullPath">The full path of the persistent executable package file.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 200)]
		void ExportExecutablePackage(List<PdmObjectId> inObjectIds, bool inExportsForDelivery, bool inExportsIncrementalPackage, bool inAllowsMeasurement, string inFileFullPath);

		/// <summary>
		/// Creates an empty document in the folder designated by <paramref name="inContainerId"/>.
		/// </summary>
		/// <param name="inContainerId">The object identifier of the container folder.</param>
		/// <param name="inExtension">The file extension of the document to create.</param>
		/// <param name="inUseDefaultTemplate"><c>true</c> to use the default template found in the document template library of the current user, <c>false</c> to use the default template defined by TopSolid.</param>
		/// <returns>The object identifer of the document created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateDocument(PdmObjectId inContainerId, string inExtension, bool inUseDefaultTemplate);

		/// <summary>
		/// Creates a document in the folder designated by <paramref name="inContainerId"/> as a copy of the document designated by <paramref name="inTemplateObjectId"/>.
		/// </summary>
		/// <param name="inContainerId">The object identifier of the container folder.</param>
		/// <param name="inTemplateObjectId">The object identifier of the document to use as a template.</param>
		/// <returns>The object identifier of the document created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateDocumentWithTemplate(PdmObjectId inContainerId, PdmObjectId inTemplateObjectId);

		/// <summary>
		/// Gets the object identifiers of the projects to be used to store the templates defined by TopSolid or by the local user.
		/// </summary>
		/// <param name="outUserDocumentTemplatesProjectId">The object identifier of the project containining the document templates defined by the local user.</param>
		/// <param name="outCompanyDocumentTemplatesProjectId">The object identifier of the project containining the document templates defined by TopSolid to the local user.</param>
		/// <param name="outUserProjectTemplatesProjectId">The object identifier of the project containining the project templates defined by the local user.</param>
		/// <param name="outCompanyProjectTemplatesProjectId">The object identifier of the project containining the project templates defined by TopSolid to the local user.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void GetTemplates
		(out PdmObjectId outUserDocumentTemplatesProjectId, out PdmObjectId outCompanyDocumentTemplatesProjectId,
		 out PdmObjectId outUserProjectTemplatesProjectId, out PdmObjectId outCompanyProjectTemplatesProjectId);

		/// <summary>
		/// Gets the object identifiers of the folders containing the templates and the defaults in the project designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <param name="outTemplatesFolderId">The object identifier of the folder containing the templates in the project designated by <paramref name="inProjectId"/>.</param>
		/// <param name="outDefaultsFolderId">The object identifier of the folder containing the defaults in the project designated by <paramref name="inProjectId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		void GetProjectTemplates(PdmObjectId inProjectId, out PdmObjectId outTemplatesFolderId, out PdmObjectId outDefaultsFolderId);

		/// <summary>
		/// Gets the major revision designated by the minor revision <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The identifier of the minor revision designating the major revision.</param>
		/// <returns>The identifier of the major revision designated by the minor revision <paramref name="inMinorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmMajorRevisionId GetMajorRevision(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the document owning the major revision designated by the major revision <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision designating the document.</param>
		/// <returns>The identifier of the document of the major revision designated by <paramref name="inMajorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		PdmObjectId GetPdmObject(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the identifiers of the major revisions defined for the object designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the PDM object.</param>
		/// <returns>The identifiers of the major revisions of the document designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		List<PdmMajorRevisionId> GetMajorRevisions(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the last major revision of the object designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the PDM object.</param>
		/// <returns>The major revision identifier of the last major revision of the object designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		PdmMajorRevisionId GetLastMajorRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the identifiers of the minor revisions defined for the major revision designated by <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier of the document.</param>
		/// <returns>The identifiers of the minor revisions of the document.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		List<PdmMinorRevisionId> GetMinorRevisions(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the last minor revision of the major revision designated by <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier.</param>
		/// <returns>The minor revision identifier of the last minor revision of the major revision designated by <paramref name="inMajorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		PdmMinorRevisionId GetLastMinorRevision(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the last minor revision of the object designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the PDM object.</param>
		/// <returns>The minor revision identifier of the last minor revision of the object designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		PdmMinorRevisionId GetFinalMinorRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the text of the major revision designated by <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier of the revision.</param>
		/// <returns>The text of the major revision designated by <paramref name="inMajorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		string GetMajorRevisionText(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the text of the minor revision designated by <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision identifier of the revision.</param>
		/// <returns>The text of the minor revision designated by <paramref name="inMinorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0)]
		string GetMinorRevisionText(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the size of the file of the minor revision designated by <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision identifier of the revision.</param>
		/// <returns>The size of the file of the minor revision designated by <paramref name="inMinorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		long GetMinorRevisionFileSize(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the version of the file of the minor revision designated by <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision identifier of the revision.</param>
		/// <returns>The version of the file of the minor revision designated by <paramref name="inMinorRevisionId"/>, 0 if no file.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		int GetMinorRevisionFileVersion(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the preview bitmap of the minor revision designated by <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision identifier of the revision.</param>
		/// <returns>The preview bitmap of the minor revision designated by <paramref name="inMinorRevisionId"/>, null if no preview.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 302, 80)]
		System.Drawing.Bitmap GetMinorRevisionPreviewBitmap(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Imports a file in a document.
		/// </summary>
		/// <param name="inFullName">The full path of the file to be imported.</param>
		/// <param name="inContainerId">The object identifier of the parent container folder or project.</param>
		/// <param name="inDocumentName">The name of the document to be created.</param>
		/// <returns>The object identifier of the document created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		PdmObjectId ImportFile(string inFullName, PdmObjectId inContainerId, string inDocumentName);

		/// <summary>
		/// Creates a new minor revision of the document designated by <paramref name="inDocumentId"/> with a file content from <paramref name="inFullName"/>.
		/// </summary>
		/// <param name="inFullName">The full path of the file to be imported.</param>
		/// <param name="inDocumentId">The object identifier of the document.</param>
		/// <returns>The minor revision identifier created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		PdmMinorRevisionId ReimportFile(string inFullName, PdmObjectId inDocumentId);

		/// <summary>
		/// Exports the file of the minor revision designated by <paramref name="inMinorRevisionId"/> in a file.
		/// </summary>
		/// <param name="inMinorRevisionId">The major revision identifier.</param>
		/// <param name="inFullName">The full path of the file to created by extraction.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0)]
		void ExportMinorRevisionFile(PdmMinorRevisionId inMinorRevisionId, string inFullName);

		/// <summary>
		/// Searches for the minor revisions which reference the minor revision in <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project where to search.</param>
		/// <param name="inMinorRevisionId">The minor revision identifier of the minor revision.</param>
		/// <returns>The minor revision identifiers of the minor revisions which reference the minor revision in <paramref name="inMinorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		List<PdmMinorRevisionId> SearchMinorRevisionBackReferences(PdmObjectId inProjectId, PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Searches for the minor revisions which reference the major revision in <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project where to search.</param>
		/// <param name="inMajorRevisionId">The major revision identifier of the minor revision.</param>
		/// <returns>The minor revision identifiers of the minor revisions which reference the minor revision in <paramref name="inMajorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		List<PdmMinorRevisionId> SearchMajorRevisionBackReferences(PdmObjectId inProjectId, PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Copies documents designated by the object identifiers in <paramref name="inObjectIds"/> in the folder designated by the object identifier <paramref name="inContainerId"/>.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of the documents to copy.</param>
		/// <param name="inContainerId">The object identifier of the container folder where the copies are created.</param>
		/// <returns>The object identifiers of the copies created.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		List<PdmObjectId> CopySeveral(List<PdmObjectId> inObjectIds, PdmObjectId inContainerId);

		/// <summary>
		/// Moves documents designated by the object identifiers in <paramref name="inObjectIds"/> in the folder designated by the object identifier <paramref name="inContainerId"/>.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of the documents to copy.</param>
		/// <param name="inContainerId">The object identifier of the container folder where to move.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 140)]
		void MoveSeveral(List<PdmObjectId> inObjectIds, PdmObjectId inContainerId);

		/// <summary>
		/// Deletes the documents designated by object identifers in <paramref name="inObjectIds"/>.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of the documents to delete.</param>
		/// <remarks>
		/// The deleted documents are still available in the recycle bin of the document.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		void DeleteSeveral(List<PdmObjectId> inObjectIds);

		/// <summary>
		/// Deletes definitively the documents designated by object identifers in <paramref name="inObjectIds"/>.
		/// </summary>
		/// <param name="inObjectIds">The object identifiers of the documents to delete.</param>
		/// <remarks>
		/// The deleted documents are no longer available.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		void PurgeSeveral(List<PdmObjectId> inObjectIds);

		/// <summary>
		/// Sets the lifecycle main state of the object designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <param name="inLifeCycle">The new lifecycle of the object.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 302, 160)]
		void SetLifeCycleMainState(PdmObjectId inObjectId, PdmLifeCycleMainState inLifeCycle);

		/// <summary>
		/// Gets the lifecycle main state of the object designated by <paramref name="inObjectId"/>.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>The lifecycle main state of the object designated by <paramref name="inObjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 302, 160)]
		PdmLifeCycleMainState GetLifeCycleMainState(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the lifecycle main state of the major revision designated by <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier.</param>
		/// <param name="inLifeCycle">The new lifecycle of the object.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void SetMajorRevisionLifeCycleMainState(PdmMajorRevisionId inMajorRevisionId, PdmLifeCycleMainState inLifeCycle);

		/// <summary>
		/// Gets the lifecycle main state of the major revision designated by <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier.</param>
		/// <returns>The lifecycle main state of the major revision designated by <paramref name="inMajorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		PdmLifeCycleMainState GetMajorRevisionLifeCycleMainState(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Determine whether the document designated by <paramref name="inObjectId"/> needs getting the latest revision.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns>Document needs getting lastest revision</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 180)]
		bool NeedsGettingLatestRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the latest revision of the object designated by <paramref name="inObjectId"/> in the session.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 180)]
		void GetLatestRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Determines whether the document designated by <paramref name="inObjectId"/> needs updating.
		/// </summary>
		/// <param name="inObjectId">The object identifier of the document or folder.</param>
		/// <returns><c>true</c> if the document designated by <paramref name="inObjectId"/> needs updating, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		bool NeedsUpdating(PdmObjectId inObjectId);

		/// <summary>
		/// Creates a folder in the folder designated by <paramref name="inProjectFolderId"/>.
		/// </summary>
		/// <param name="inProjectFolderId">The folder owner identifier.</param>
		/// <param name="inFolderName">The new folder name.</param>
		/// <returns>The identifier of the new project folder.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		PdmProjectFolderId CreateProjectFolder(PdmProjectFolderId inProjectFolderId, string inFolderName);

		/// <summary>
		/// Deletes the folder designated by <paramref name="inProjectFolderId"/>.
		/// </summary>
		/// <param name="inProjectFolderId">The project folder identifier.</param>
		/// <remarks>
		/// To avoid an exception, folder must be empty. This means that all projects contained in the folder must first be deleted or moved to another folder before
		/// calling <see cref="DeleteProjectFolder"/>.
		/// </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void DeleteProjectFolder(PdmProjectFolderId inProjectFolderId);

		/// <summary>
		/// Gets the name of the folder designated by <paramref name="inProjectFolderId"/>.
		/// </summary>
		/// <param name="inProjectFolderId">The folder identifier.</param>
		/// <returns>The folder name.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		string GetProjectFolderName(PdmProjectFolderId inProjectFolderId);

		/// <summary>
		/// Sets the name of the folder designated by <paramref name="inProjectFolderId"/>.
		/// </summary>
		/// <param name="inProjectFolderId">The folder identifier.</param>
		/// <param name="inName">The new name.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void SetProjectFolderName(PdmProjectFolderId inProjectFolderId, string inName);

		/// <summary>
		/// Determines whether the folder designated by <paramref name="inProjectFolderdId"/> has constituents.
		/// </summary>
		/// <param name="inProjectFolderdId">The folder identifier.</param>
		/// <returns><c>true</c> if the folder designated by <paramref name="inProjectFolderdId"/> has constituents, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		bool HasProjectFolderConstituents(PdmProjectFolderId inProjectFolderdId);

		/// <summary>
		/// Gets the constituents of the folder designated by <paramref name="inProjectFolderdId"/>.
		/// </summary>
		/// <param name="inProjectFolderdId">The folder identifier.</param>
		/// <param name="outFolderIds">The identifiers of the folders contained in the folder designated by <paramref name="inProjectFolderdId"/>.</param>
		/// <param name="outProjectIds">The identifiers of the projects contained in the folder designated by <paramref name="inProjectFolderdId"/>.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void GetProjectFolderConstituents(PdmProjectFolderId inProjectFolderdId, out List<PdmProjectFolderId> outFolderIds, out List<PdmObjectId> outProjectIds);

		/// <summary>
		/// Gets the owner of the project designated by <paramref name="inProjectId"/> in the folder designated by <paramref name="inProjectId"/>.
		/// </summary>
		/// <param name="inProjectId">The project identifier.</param>
		/// <returns>The folder identifier of the folder owner of the project designated by <paramref name="inProjectId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		PdmProjectFolderId GetProjectOwner(PdmObjectId inProjectId);

		/// <summary>
		/// Gets the owner of the folder designated by <paramref name="inProjectFolderId"/> in the folder designated by <paramref name="inProjectFolderId"/>.
		/// </summary>
		/// <param name="inProjectFolderId">The folder identifier.</param>
		/// <returns>The folder identifier of the folder owner of the folder designated by <paramref name="inProjectFolderId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		PdmProjectFolderId GetProjectFolderOwner(PdmProjectFolderId inProjectFolderId);

		/// <summary>
		/// Moves the project designated by <paramref name="inProjectId"/> to the folder designated by <paramref name="inDestinationFolderId"/>.
		/// </summary>
		/// <param name="inProjectId">The project identifier.</param>
		/// <param name="inDestinationFolderId">The folder identifier.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void MoveProject(PdmObjectId inProjectId, PdmProjectFolderId inDestinationFolderId);

		/// <summary>
		/// Moves the folder designated by <paramref name="inProjectFolderId"/> to the folder designated by <paramref name="inDestinationFolderId"/>.
		/// </summary>
		/// <param name="inProjectFolderId">The folder to move identifier.</param>
		/// <param name="inDestinationFolderId">The destination folder identifier.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9)]
		void MoveProjectFolder(PdmProjectFolderId inProjectFolderId, PdmProjectFolderId inDestinationFolderId);

		/// <summary>
		/// Export a document to a babylon file.
		/// </summary>
		/// <param name="inDocumentId">The document object identifier.</param>
		/// <param name="inFolderPath">The path of the folder that will contain the babylon file.</param>
		/// <param name="inFileName">The name of the babylon file.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void ExportToBabylon(PdmObjectId inDocumentId, string inFolderPath, string inFileName);

		/// <summary>
		/// Searches for the minor revisions which are referenced by the minor revision <paramref name="inMinorRevisionId"/>.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision identifier of the minor revision.</param>
		/// <returns>The minor revision identifiers of the minor revisions referenced by the minor revision in <paramref name="inMinorRevisionId"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		List<PdmMinorRevisionId> SearchMinorRevisionReferences(PdmMinorRevisionId inMinorRevisionId);
	}
}
