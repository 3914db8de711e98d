using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Drawing;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Interface of the PDM service.
	/// <para>The PDM service gives all classes related to project management.</para>
	/// </summary>
	[ServiceContract, AvailableSinceVersion(7, 6, 0)]
	// Visual Studio can reference TopSolid objects
	[ComVisible(true)]
	public interface IPdm
	{
		/// <summary>
		/// Gets the id of the root project folder which contains the working projects.
		/// </summary>
		[AvailableSinceVersion(7, 9, 0)]
		PdmProjectFolderId WorkingProjectsRootFolder { [OperationContract] get; }

		/// <summary>
		/// Gets the id of the root project folder which contains the libraries.
		/// </summary>
		[AvailableSinceVersion(7, 9, 0)]
		PdmProjectFolderId LibraryProjectsRootFolder { [OperationContract] get; }

		/// <summary>
		/// Checks a PDM object exists.
		/// <para>This fonction was added in TopSolid 2016 v7.6.301.120.</para>
		/// </summary>
		/// <param name="inObjectId">The object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 120)]
		bool Exists(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the projects.
		/// </summary>
		/// <param name="inGetsWorkingProjects">Indicates whether to get the working projects.</param>
		/// <param name="inGetsLibraryProjects">Indicates whether to get the library projects.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> GetProjects(bool inGetsWorkingProjects, bool inGetsLibraryProjects);

		/// <summary>
		/// Tests if a project is a library.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		bool IsLibraryProject(PdmObjectId inProjectId);

		/// <summary>
		/// Tests if a PDM object has constituents, i.e. is a project folder (project root folder) or a project or a folder.
		/// </summary>
		/// <param name="inObjectId">The object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		bool HasConstituents(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the constituents i.e. the object ids of the sub folders and documents.
		/// <para>The object should be a project folder (project root folder) or a project or a folder. The method fails otherwise.</para>
		/// </summary>
		/// <param name="inObjectId">The folder or the project id.</param>
		/// <param name="outFolderIds">Returned list of folder ids.</param>
		/// <param name="outDocumentObjectIds">Returned list of object ids.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 120)]
		void GetConstituents(PdmObjectId inObjectId, out List<PdmObjectId> outFolderIds, out List<PdmObjectId> outDocumentObjectIds);

		/// <summary>
		/// Searches for the projects with a name.
		/// <para>In case of project working copies, there can be more than one object with the same number.</para>
		/// <para>In case of projects, there can be more than one object with the same number.</para>
		/// </summary>
		/// <param name="inProjectName">The name of the project to search for.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> SearchProjectByName(string inProjectName);

		/// <summary>
		/// Searches for the documents with a name in a project.
		/// <para>In case of document working copies, there can be more than one object with the same number.</para>
		/// <para>In case of documents, there can be more than one object in the same container with the same number.</para>
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <param name="inDocumentName">The name of the document to search for.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> SearchDocumentByName(PdmObjectId inProjectId, string inDocumentName);

		/// <summary>
		/// Searches for the documents with a name in a project.
		/// <para>In case of document working copies, there can be more than one object with the same number.</para>
		/// <para>In case of documents, there can be more than one object in the same container with the same number.</para>
		/// <para>The name can end or begin with * but not in the middle.</para>
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <param name="inDocumentName">The name of the document to search for.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		List<PdmObjectId> SearchDocumentByNameWithWildcards(PdmObjectId inProjectId, string inDocumentName);

		/// <summary>
		/// Searches for the documents with a part number in a project.
		/// <para>In case of document working copies, there can be more than one object with the same number.</para>
		/// <para>In case of documents, there can be more than one object in the same container with the same number.</para>
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <param name="inPartNumber">The part number of the document to search for.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		List<PdmObjectId> SearchDocumentByPartNumber(PdmObjectId inProjectId, string inPartNumber);

		/// <summary>
		/// Searches for the documents with a part number in a project.
		/// <para>In case of document working copies, there can be more than one object with the same number.</para>
		/// <para>In case of documents, there can be more than one object in the same container with the same number.</para>
		/// <para>The number can end or begin with * but not in the middle.</para>
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <param name="inPartNumber">The part number of the document to search for.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		List<PdmObjectId> SearchDocumentByPartNumberWithWildcards(PdmObjectId inProjectId, string inPartNumber);

		/// <summary>
		/// Searches for the document with an universal 128 bits identifier.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <param name="inDomain">The domain.</param>
		/// <param name="inName">The name.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId SearchDocumentByUniversalId(PdmObjectId inProjectId, string inDomain, string inName);

		/// <summary>
		/// Creates a new project.
		/// <para>The project is a working project if the boolean input parameter indicates it or a library.</para>
		/// </summary>
		/// <param name="inProjectName">The project name.</param>
		/// <param name="inIsLibrary">Indicates whether to create a library project instead of a working project.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateProject(string inProjectName, bool inIsLibrary);

		/// <summary>
		/// Creates a new project from a project acting as a template.
		/// <para>The project is a working project or a library project depending the project template.</para>
		/// </summary>
		/// <param name="inProjectName">The project name.</param>
		/// <param name="inTemplateObjectId">The project object id acting as a template.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		PdmObjectId CreateProjectWithTemplate(string inProjectName, PdmObjectId inTemplateObjectId);

		/// <summary>
		/// Opens a minor revision.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <param name="inReadOnly">Indicates whether to open the minor revision in read only mode.</param>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		void OpenMinorRevision(PdmMinorRevisionId inMinorRevisionId, bool inReadOnly);

		/// <summary>
		/// Opens a project.
		/// <para>The project should be a working working project or a library project.</para>
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 100)]
		void OpenProject(PdmObjectId inProjectId);

		/// <summary>
		/// Creates a folder.
		/// </summary>
		/// <param name="inObjectId">The id of the object containing a project root folder or a project or a folder.</param>
		/// <param name="inFolderName">The folder name.
		/// A path can be given such as 'Parts\Cover'. In that case the missing folders will be created without error.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateFolder(PdmObjectId inObjectId, string inFolderName);

		/// <summary>
		/// Does the check out of a document.
		/// <para>Methods depending of the last major revision lock this as a source.</para>
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void CheckOut(PdmObjectId inObjectId);

		/// <summary>
		/// Does the check in of a working copy.
		/// <para>Methods dependening of the last major revision lock this as a source.</para>
		/// <para>Method always fails for working projects.</para>
		/// </summary>
		/// <param name="inObjectId">The working copy document id.</param>
		/// <param name="inRecurses">Indicates whether the operation applies to the sub folders/documents.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void CheckIn(PdmObjectId inObjectId, bool inRecurses);

		/// <summary>
		/// Does the check-in of several working copies.
		/// <para>Methods dependening of the last major revision lock this as a source.</para>
		/// <para>Method always fails for working projects.</para>
		/// </summary>
		/// <param name="inObjectIds">The working copy object ids.</param>
		/// <param name="inRecurses">Indicates whether these operations apply to the sub folders/documents.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void CheckInSeveral(List<PdmObjectId> inObjectIds, bool inRecurses);

		/// <summary>
		/// Tests if a document is dirty.
		/// <para>This supposes the document is a project working copy or a document outside any project.</para>
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 80)]
		bool IsDirty(PdmObjectId inObjectId);

		/// <summary>
		/// Puts a document in the dirty state if it was in clean state.
		/// <para>This supposes the document is a project working copy or a document outside any project.
		/// This does not put the document as recomputed state, which means active parameters might need to be recomputed.</para>
		/// </summary>
		/// <param name="inObjectId">The project working copy id.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 80)]
		void EnsureIsDirty(PdmObjectId inObjectId);

		/// <summary>
		/// Does the save of the working copy of a document.
		/// <para>This is done for when the user does not want to loose the working copy at session closing.</para>
		/// </summary>
		/// <param name="inObjectId">The working copy document id.</param>
		/// <param name="inRecurses">Indicates whether the save operation applies to the sub folders/documents.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void Save(PdmObjectId inObjectId, bool inRecurses);

		/// <summary>
		/// Does the save of the working copies of several documents.
		/// <para>This is done for when the user does not want to loose the working copy at session closing.</para>
		/// </summary>
		/// <param name="inObjectIds">The working copy document ids.</param>
		/// <param name="inRecurses">Indicates whether the save operation applies to the sub folders/documents.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void SaveSeveral(List<PdmObjectId> inObjectIds, bool inRecurses);

		/// <summary>
		/// Gets the owner of a PDM object.
		/// <para>This is the last existing minor revision if the PDM object is a deleted reference, i.e. a not compliant reference.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId GetOwner(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the referenced projects of a project (abstract).
		/// </summary>
		/// <param name="inProjectId">The abstract project id.<para>Method fails in the case of other objects.</para></param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		List<PdmObjectId> GetReferencedProjects(PdmObjectId inProjectId);

		/// <summary>
		/// Adds referenced projects to an abstract project (working project or library).
		/// </summary>
		/// <param name="inProjectId">The abstract project id.<para>Method fails in the case of other objects.</para></param>
		/// <param name="inReferencedProjectIds">The library ids of the referenced projects to add.<para>Method fails if they are not library ids.</para></param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void AddReferencedProjects(PdmObjectId inProjectId, List<PdmObjectId> inReferencedProjectIds);

		/// <summary>
		/// Gets the state of a PDM object.
		/// <para>Supported objects are: working copy of a document or a project working copy or a library (major revision if existing).</para>
		/// </summary>
		/// <param name="inObjectId">The id of the working copy of a document or a project working copy.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 120)]
		PdmObjectState GetState(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the type of a PDM object.
		/// <para>This types strings should only be read with the static properties PdmObjectType.ProjectRootFolder, PdmObjectType.ProjectFolder, PdmObjectType.WorkingProject, PdmObjectType.Library, PdmObjectType.Working Document, PdmObjectType.Document, PdmObjectType.Major revision and PdmObjectType.Minor Revision.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <param name="outExtension">The returned extension when the object is a document or a minor revision.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 301, 120)]
		PdmObjectType GetType(PdmObjectId inObjectId, out string outExtension);

		/// <summary>
		/// Reverts the data of a working copy to the data of its document and document deleting the working copy.
		/// <para>This is used within projects. There should be a document and a working copy of this document.</para>
		/// </summary>
		/// <param name="inObjectId">The document or working copy id.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void UndoCheckOut(PdmObjectId inObjectId);

		/// <summary>
		/// Retrieves the last minor revision data for the working copy or rolls back to the last minor revision.
		/// <para>This is used outside projects.</para>
		/// </summary>
		/// <param name="inObjectId">The working copy id.</param>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		void Restore(PdmObjectId inObjectId);

		/// <summary>
		/// Retrieves the last minor revision data for the working copy or rolls back to the last minor revision.
		/// <para>This is used outside projects.</para>
		/// </summary>
		/// <param name="inObjectId">The working copy id.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void RestoreLastSave(PdmObjectId inObjectId);

		/// <summary>
		/// Restores the data of the its working copy from a minor revision.
		/// <para>This is used outside projects.</para>
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		void RestoreMinorRevision(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the name of a project or a document.
		/// </summary>
		/// <param name="inObjectId">The project or document object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		string GetName(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the name of a project or a document.
		/// </summary>
		/// <param name="inObjectId">The project or document object id.</param>
		/// <param name="inName">The name.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetName(PdmObjectId inObjectId, string inName);

		/// <summary>
		/// Gets the description of a project or a document or a minor revision.
		/// </summary>
		/// <param name="inObjectId">The project, document or minor revision object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetDescription(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the description of a project or a document or a minor revision.
		/// </summary>
		/// <param name="inObjectId">The project, document or minor revision object id.</param>
		/// <param name="inDescription">The description.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetDescription(PdmObjectId inObjectId, string inDescription);

		/// <summary>
		/// Gets the part number of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetPartNumber(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the part number of a document.
		/// <para>The part number should not be an empty string.</para>
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <param name="inPartNumber">The part number.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetPartNumber(PdmObjectId inObjectId, string inPartNumber);

		/// <summary>
		/// Gets the manufacturer of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetManufacturer(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the manufacturer of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <param name="inManufacturer">The manufacturer.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetManufacturer(PdmObjectId inObjectId, string inManufacturer);

		/// <summary>
		/// Gets the manufacturer part number of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetManufacturerPartNumber(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the manufacturer part number of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <param name="inManufacturerPartNumber">The manufacturer part number.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetManufacturerPartNumber(PdmObjectId inObjectId, string inManufacturerPartNumber);

		/// <summary>
		/// Gets the complementary part number of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetComplementaryPartNumber(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the complementary part number of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <param name="inComplementaryPartNumber">The complementary part number.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetComplementaryPartNumber(PdmObjectId inObjectId, string inComplementaryPartNumber);

		/// <summary>
		/// Gets the comment of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetComment(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the comment of a document.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <param name="inComment">The comment.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetComment(PdmObjectId inObjectId, string inComment);

		/// <summary>
		/// Gets the author of a minor revision.
		/// </summary>
		/// <param name="inObjectId">The minor revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		string GetAuthor(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the author of a minor revision.
		/// </summary>
		/// <param name="inObjectId">The minor revision id.</param>
		/// <param name="inAuthor">The author.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 100)]
		void SetAuthor(PdmObjectId inObjectId, string inAuthor);

		/// <summary>
		/// Gets the revision texts (i.e. the evolution fields) of a document or a major revision.
		/// </summary>
		/// <param name="inObjectId">The project id.</param>
		/// <param name="outMajorText">The returned major text.</param>
		/// <param name="outMinorText">The returned minor text.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 80)]
		void GetRevisionTexts(PdmObjectId inObjectId, out string outMajorText, out string outMinorText);

		/// <summary>
		/// Sets the revision texts of a document or a major revision.
		/// </summary>
		/// <param name="inObjectId">The project id.</param>
		/// <param name="inMajorText">The major text.</param>
		/// <param name="inMinorText">The minor text.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 80)]
		void SetRevisionTexts(PdmObjectId inObjectId, string inMajorText, string inMinorText);

		/// <summary>
		/// Gets the value of a text user property.
		/// <para>The property should have a standardized name.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <param name="inPropertyObjectId">The property object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 40)]
		string GetTextUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId);

		/// <summary>
		/// Sets the value of a text user property.
		/// <para>The property should have a standardized name.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <param name="inPropertyObjectId">The property object id.</param>
		/// <param name="inValue">The value.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 40)]
		void SetTextUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId, string inValue);

		/// <summary>
		/// Gets the value of a real user property.
		/// <para>The property should have a standardized name and is hidden by default. Number of decimals is not saved in the property. Default value is null if the value of the property is not set.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <param name="inPropertyObjectId">The property object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 40)]
		Real? GetRealUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId);

		/// <summary>
		/// Sets the value of a real user property.
		/// <para>The property should have a standardized name and is hidden by default. Number of decimals is not saved in the property. Default value is null if the value of the property is not set.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <param name="inPropertyObjectId">The property object id.</param>
		/// <param name="inValue">The value.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 300, 40)]
		void SetRealUserProperty(PdmObjectId inObjectId, PdmObjectId inPropertyObjectId, Real inValue);

		/// <summary>
		/// Gets the containing project of a PDM object.
		/// </summary>
		/// <param name="inObjectId">The id of the object contained in a project.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId GetProject(PdmObjectId inObjectId);

		/// <summary>
		/// Imports a package.
		/// <para>All TopSolidPackages are supported (ViewerPackage, ExecutablePackage and the so-called ReplicationPackage, .zip). Objects are imported as replications if there are also in the current database.</para>
		/// </summary>
		/// <param name="inFileFullPath">The package file full path.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 200)]
		List<PdmObjectId> ImportPackageAsReplication(string inFileFullPath);

		/// <summary>
		/// Imports a package.
		/// <para>All TopSolidPackages are supported (ViewerPackage, ExecutablePackage and the so-called ReplicationPackage, .zip). Objects are imported as distinct copies even if there are also in the current database.</para>
		/// </summary>
		/// <param name="inFileFullPath">The package file full path.</param>
		/// <param name="inResetsCreationProperties">Indicates whether to reset the creation properties i.e. author, manufacturer, manufacturer part number, complementary part number, comment, creation date, major and minor revision texts and life cycle state.</param>
		/// <param name="inAllowsPartNumbering">Indicates whether to allow part numbering in case of part number conflict.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 200)]
		List<PdmObjectId> ImportPackageAsDistinctCopy(string inFileFullPath, bool inResetsCreationProperties, bool inAllowsPartNumbering);

		/// <summary>
		/// Includes a package as distinct copies.
		/// <para>All TopSolidPackages are supported (ViewerPackage, ExecutablePackage and the so-called ReplicationPackage, .zip). Objects are imported as distinct copies even if there are also in the current database.</para>
		/// </summary>
		/// <param name="inFileFullPath">The package file full path.</param>
		/// <param name="inResetsCreationProperties">Indicates whether to reset the creation properties i.e. author, manufacturer, manufacturer part number, complementary part number, comment, creation date, major and minor revision texts and life cycle state.</param>
		/// <param name="inAllowsPartNumbering">Indicates whether to allow part numbering in case of part number conflict.</param>
		/// <param name="inContainerId">The container id.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 200)]
		void IncludePackageAsDistinctCopy(string inFileFullPath, bool inResetsCreationProperties, bool inAllowsPartNumbering, PdmObjectId inContainerId);

		/// <summary>
		/// Exports a TopSolid package.
		/// <para>Method is not supported at the moment for file archive documents and drawings.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		/// <param name="inExportsForDelivery">Indicates whether to export for delivery.
		/// When this parameter is true, the working copies and deleted references are not exported.</param>
		/// <param name="inExportsIncrementalPackage">Indicates whether to export as an incremental package i.e. the objects are exported only if they do not exist (or have a
		/// different data container number or have different hash codes) at the import destination.</param>
		/// <param name="inFileFullPath">The full path to the package file to create.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void ExportPackage(List<PdmObjectId> inObjectIds, bool inExportsForDelivery, bool inExportsIncrementalPackage, string inFileFullPath);

		/// <summary>
		/// Exports a TopSolid viewer package i.e. a package which can be viewed within TopSolid using the V.I.B. or 3D Player.
		/// <para>Method is not supported at the moment for file archive documents and drawings.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		/// <param name="inExportsForDelivery">Indicates whether to export for delivery.
		/// When this parameter is true, the working copies and deleted references are not exported.</param>
		/// <param name="inExportsIncrementalPackage">Indicates whether to export as an incremental package i.e. the objects are exported only if they do not exist (or have a
		/// different data container number or have different hash codes) at the import destination.</param>
		/// <param name="inAllowsMeasurement">Indicates whether to allow measurement in the viewer. Measurement calls hatch modeling on the entire assembly needed.</param>
		/// <param name="inFileFullPath">The full path to the viewer package file to create.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 200)]
		void ExportViewerPackage(List<PdmObjectId> inObjectIds, bool inExportsForDelivery, bool inExportsIncrementalPackage, bool inAllowsMeasurement, string inFileFullPath);

		/// <summary>
		/// Exports a TopSolid executable package which can be executed by the TopSolid user under restriction defined by the menus used.
		/// <para>Method is not supported at the moment for file archive documents and drawings.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		/// <param name="inExportsForDelivery">Indicates whether to export for delivery.
		/// When this parameter is true, the working copies and deleted references are not exported.</param>
		/// <param name="inExportsIncrementalPackage">Indicates whether to export as an incremental package i.e. the objects are exported only if they do not exist (or have a
		/// different data container number or have different hash codes) at the import destination.</param>
		/// <param name="inAllowsMeasurement">Indicates whether to allow measurement in the viewer. Measurement calls hatch modeling on the entire assembly needed.</param>
		/// <param name="inFileFullPath">The full path to the executable package file to create.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 200)]
		void ExportExecutablePackage(List<PdmObjectId> inObjectIds, bool inExportsForDelivery, bool inExportsIncrementalPackage, bool inAllowsMeasurement, string inFileFullPath);

		/// <summary>
		/// Creates a document.
		/// <para>This fails if a template exists in the container project or one of its referenced projects.</para>
		/// </summary>
		/// <param name="inContainerId">The container id. The method fails if the container is not a project root folder or a project or a folder.</param>
		/// <param name="inExtension">The document extension.</param>
		/// <param name="inUseDefaultTemplate">Indicates whether to use the default document template (users or companies as circumstances).</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateDocument(PdmObjectId inContainerId, string inExtension, bool inUseDefaultTemplate);

		/// <summary>
		/// Creates a document from a template.
		/// <para>The template is not added in the project (this procedure is different from opening a file template).</para>
		/// </summary>
		/// <param name="inContainerId">The container id. The method fails if the container is not a project root folder or a project or a folder.</param>
		/// <param name="inTemplateObjectId">The object id of a document template.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId CreateDocumentWithTemplate(PdmObjectId inContainerId, PdmObjectId inTemplateObjectId);

		/// <summary>
		/// Get the projects which contains templates.
		/// </summary>
		/// <param name="outUserDocumentTemplatesProjectId">The project containing document file templates of a user i.e. file .TSdot. Fails is no user is logged in.</param>
		/// <param name="outCompanyDocumentTemplatesProjectId">The project containing document file templates for a company i.e a set of files .TSdot in which only one is used depending the extension.</param>
		/// <param name="outUserProjectTemplatesProjectId">The project containing project file templates of a user i.e. file .TSpot. Fails is no user is logged in.</param>
		/// <param name="outCompanyProjectTemplatesProjectId">The project containing project file templates for a company i.e a set of files .TSpot in which only one is used depending selection.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void GetTemplates(out PdmObjectId outUserDocumentTemplatesProjectId, out PdmObjectId outCompanyDocumentTemplatesProjectId, out PdmObjectId outUserProjectTemplatesProjectId, out PdmObjectId outCompanyProjectTemplatesProjectId);

		/// <summary>
		/// Get the projects and folder which contains templates and added templates of an abstract project i.e. project template .TSpot.
		/// </summary>
		/// <param name="inProjectId">The project id. The project should be abstract i.e. working project or library. The method fails otherwise.</param>
		/// <param name="outTemplatesFolderId">The folder containing templates i.e. working copies of documents with extension .TSdot or libraries of documents with extension .TSdo.</param>
		/// <param name="outDefaultsFolderId">The folder containing the default documents i.e. major revisions etc.</param>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		void GetProjectTemplates(PdmObjectId inProjectId, out PdmObjectId outTemplatesFolderId, out PdmObjectId outDefaultsFolderId);

		/// <summary>
		/// Gets the major revision of a minor revision.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmMajorRevisionId GetMajorRevision(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the PDM object of a major revision.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		PdmObjectId GetPdmObject(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the major revisions of a PDM object.
		/// <para>This are the so-called significant revisions of document or project.</para>
		/// <para>Projects are seen as a whole so that the project major revisions are those of its working project or working library. The main significant revision of projects is along its working working project.
		/// So projects can have current major revisions that are not significant i.e. not major revisions.</para>
		/// <para>Equally the containing folders of a document do not have major revisions. Only documents have.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.<para>Method always fails for working copies of documents or project working copies.</para></param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		List<PdmMajorRevisionId> GetMajorRevisions(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the last major revision of a PDM object.
		/// <para>This is the so-called significant revisions of document or project.</para>
		/// <para>Projects are seen as a whole so that the project last major revision is that of its working project or working library.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.<para>Method always fails for working copies of documents or project working copies.</para></param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		PdmMajorRevisionId GetLastMajorRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the minor revisions of a major revision.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		List<PdmMinorRevisionId> GetMinorRevisions(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the last minor revision of a major revision.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		PdmMinorRevisionId GetLastMinorRevision(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the final minor revision of a document (i.e. the same for sources are targets).
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		PdmMinorRevisionId GetFinalMinorRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the major revision text.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		string GetMajorRevisionText(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Gets the minor revision text.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 6, 0)]
		string GetMinorRevisionText(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the minor revision file size in bytes.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		long GetMinorRevisionFileSize(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the minor revision file version.
		/// <para>This is a number such as 0x00045777 (major = 4, minor = 5777).</para>
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		int GetMinorRevisionFileVersion(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Gets the minor revision preview bitmap.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 8, 302, 80)]
		Bitmap GetMinorRevisionPreviewBitmap(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Imports a file into a container document.
		/// </summary>
		/// <param name="inFullName">The file full name.</param>
		/// <param name="inContainerId">The container id. The method fails if the container is not a project root folder or a project or a folder.</param>
		/// <param name="inDocumentName">The name of the document to create.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		PdmObjectId ImportFile(string inFullName, PdmObjectId inContainerId, string inDocumentName);

		/// <summary>
		/// Reimports a file into a document.
		/// <para>This creates a new minor revision.</para>
		/// </summary>
		/// <param name="inFullName">The file full name.</param>
		/// <param name="inDocumentId">The document id.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		PdmMinorRevisionId ReimportFile(string inFullName, PdmObjectId inDocumentId);

		/// <summary>
		/// Exports a minor revision file to a known file name.
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision id.</param>
		/// <param name="inFullName">The file full name.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 0)]
		void ExportMinorRevisionFile(PdmMinorRevisionId inMinorRevisionId, string inFullName);

		/// <summary>
		/// Searches the minor revisions which reference an minor revision.
		/// </summary>
		/// <param name="inProjectId">The project id used as a search scope.<para>The method fails if it is not a universal reference scope.</para></param>
		/// <param name="inMinorRevisionId">The minor revision id.<para>The method fails if it is not in the project scope.</para></param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		List<PdmMinorRevisionId> SearchMinorRevisionBackReferences(PdmObjectId inProjectId, PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Searches the minor revisions which reference a major revision.
		/// </summary>
		/// <param name="inProjectId">The id of a project.<para>The method fails if it is not a universal reference scope.</para></param>
		/// <param name="inMajorRevisionId">The id of a major revision.<para>The method fails if it is not in the project scope.</para></param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		List<PdmMinorRevisionId> SearchMajorRevisionBackReferences(PdmObjectId inProjectId, PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Copies PDM objects.
		/// <para>This fails if an object has no document in the container project with the same name/part number or is a project root folder.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		/// <param name="inContainerId">The id of the container in which to copy the objects. The method fails if the container is not a project root folder or a project or a folder.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		List<PdmObjectId> CopySeveral(List<PdmObjectId> inObjectIds, PdmObjectId inContainerId);

		/// <summary>
		/// Moves PDM objects.
		/// <para>This fails if an object has no document or folder in the container project with the same name/part number or is a project root folder.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		/// <param name="inContainerId">The id of the container in which to move the objects. The method fails if the container is not a project root folder or a project or a folder.</param>
		[OperationContract, AvailableSinceVersion(7, 8, 303, 140)]
		void MoveSeveral(List<PdmObjectId> inObjectIds, PdmObjectId inContainerId);

		/// <summary>
		/// Deletes PDM objects.
		/// <para>This applies to working copies or documents or folders. The method fails for root folders and projects or references or history fails.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		void DeleteSeveral(List<PdmObjectId> inObjectIds);

		/// <summary>
		/// Purges PDM objects.
		/// <para>This applies to deleted references or history.</para>
		/// <para>Purging them actually deletes them from the database forever.</para>
		/// </summary>
		/// <param name="inObjectIds">The objects ids.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		void PurgeSeveral(List<PdmObjectId> inObjectIds);

		/// <summary>
		/// Sets the life cycle of the last major revision of a document or of the work of a project.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <param name="inLifeCycle">The life cycle.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 302, 160)]
		void SetLifeCycleMainState(PdmObjectId inObjectId, PdmLifeCycleMainState inLifeCycle);

		/// <summary>
		/// Gets the life cycle of the last major revision of a document or of the work of a project.
		/// </summary>
		/// <param name="inObjectId">The document id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 302, 160)]
		PdmLifeCycleMainState GetLifeCycleMainState(PdmObjectId inObjectId);

		/// <summary>
		/// Sets the life cycle of a major revision.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <param name="inLifeCycle">The life cycle.</param>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		void SetMajorRevisionLifeCycleMainState(PdmMajorRevisionId inMajorRevisionId, PdmLifeCycleMainState inLifeCycle);

		/// <summary>
		/// Gets the life cycle of a major revision.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		PdmLifeCycleMainState GetMajorRevisionLifeCycleMainState(PdmMajorRevisionId inMajorRevisionId);

		/// <summary>
		/// Tests if a PDM object needs being get the latest revision.
		/// <para>Method is not supported at the moment for file archive documents and drawings.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 180)]
		bool NeedsGettingLatestRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Gets the content for update i.e. for replication documents and abstract projects replicating them.
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 180)]
		void GetLatestRevision(PdmObjectId inObjectId);

		/// <summary>
		/// Tests if a PDM object needs updating so that it's replication documents are updated.
		/// <para>Method is not supported at the moment for file archive documents and drawings.</para>
		/// </summary>
		/// <param name="inObjectId">The PDM object id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		bool NeedsUpdating(PdmObjectId inObjectId);

		/// <summary>
		/// Creates a project folder.
		/// </summary>
		/// <param name="inProjectFolderId">The project folder (root) id.</param>
		/// <param name="inFolderName">The folder name.
		/// A path can be given such as 'Parts\Cover'. In that case the missing folders will be created without error.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		PdmProjectFolderId CreateProjectFolder(PdmProjectFolderId inProjectFolderId, string inFolderName);

		/// <summary>
		/// Deletes a project folder (root) which should be empty.
		/// </summary>
		/// <param name="inProjectFolderId">The project folder (root) id.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void DeleteProjectFolder(PdmProjectFolderId inProjectFolderId);

		/// <summary>
		/// Gets the name of a project folder (root).
		/// </summary>
		/// <param name="inProjectFolderId">The project folder (root) id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		string GetProjectFolderName(PdmProjectFolderId inProjectFolderId);

		/// <summary>
		/// Sets the name of a project folder.
		/// </summary>
		/// <param name="inProjectFolderId">The project folder (root) id.</param>
		/// <param name="inName">The name.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void SetProjectFolderName(PdmProjectFolderId inProjectFolderId, string inName);

		/// <summary>
		/// Tests if a project folder has constituents, i.e. has sub folders.
		/// </summary>
		/// <param name="inProjectFolderdId">The project folder (root) id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		bool HasProjectFolderConstituents(PdmProjectFolderId inProjectFolderdId);

		/// <summary>
		/// Gets the constituents i.e. the object ids of the sub folders and documents.
		/// <para>The object should be a project folder (project root folder) or a project or a folder. The method fails otherwise.</para>
		/// </summary>
		/// <param name="inProjectFolderdId">The project folder (root) id.</param>
		/// <param name="outFolderIds">Returned list of folder (root) ids.</param>
		/// <param name="outProjectIds">Returned list of project ids.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void GetProjectFolderConstituents(PdmProjectFolderId inProjectFolderdId, out List<PdmProjectFolderId> outFolderIds, out List<PdmObjectId> outProjectIds);

		/// <summary>
		/// Gets the containing project folder (root) of an abstract project working project or library.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		PdmProjectFolderId GetProjectOwner(PdmObjectId inProjectId);

		/// <summary>
		/// Gets the containing project folder (root) of a project (root) folder.
		/// </summary>
		/// <param name="inProjectFolderId">The project folder (root) id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		PdmProjectFolderId GetProjectFolderOwner(PdmProjectFolderId inProjectFolderId);

		/// <summary>
		/// Moves an abstract project working project or library.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <param name="inDestinationFolderId">The destination project folder (root) id.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void MoveProject(PdmObjectId inProjectId, PdmProjectFolderId inDestinationFolderId);

		/// <summary>
		/// Moves a project folder.
		/// </summary>
		/// <param name="inProjectFolderId">The project folder (root) id.</param>
		/// <param name="inDestinationFolderId">The destination project folder (root) id.</param>
		[OperationContract, AvailableSinceVersion(7, 9, 0)]
		void MoveProjectFolder(PdmProjectFolderId inProjectFolderId, PdmProjectFolderId inDestinationFolderId);

		/// <summary>
		/// Exports a document to Babylon format.
		/// <para>The Babylon format created is .glTF and can be used in any application managing this standard file format for 3D graphics.</para>
		/// <para>The method fails if the document is not of type surfacing or solid modeling or assembly.</para>
		/// </summary>
		/// <param name="inDocumentId">The id of the document.</param>
		/// <param name="inFolderPath">The Babylon folder where the glTF and bin files will be stored.</param>
		/// <param name="inFileName">The name of the Babylon file to export.</param>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		void ExportToBabylon(PdmObjectId inDocumentId, string inFolderPath, string inFileName);

		/// <summary>
		/// Searches minor revisions which reference a minor revision.
		/// <para>The search is across all wanted locations (PDM, databases, files).</para>
		/// <para>It is used to know if the minor revision in a library can be deleted.</para>
		/// </summary>
		/// <param name="inMinorRevisionId">The minor revision (library) id.<para>The method fails if the id is not in the database.</para></param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 10, 0)]
		List<PdmMinorRevisionId> SearchMinorRevisionReferences(PdmMinorRevisionId inMinorRevisionId);
	}
}
