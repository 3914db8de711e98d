// Stand-in for the CAD/CAM host: the host's service contracts cut down to the operations that
// this project's programs call. Names, namespace and parameter names match the client API.
using System.Collections.Generic;
using System.ServiceModel;
using TopSolid.Kernel.Automating;
using TopSolid.Cam.NC.Kernel.Automating;

namespace StandInHost
{
	[ServiceContract(Name = "IApplication", Namespace = "http://tempuri.org/")]
	public interface IApplication
	{
		int Version { [OperationContract] get; }
		int ProcessId { [OperationContract] get; }
		int ImporterCount { [OperationContract] get; }
		[OperationContract]
		void GetImporterFileType(int inImporterIx, out string outFileTypeName, out string[] outFileExtensions);
		[OperationContract]
		bool StartModification(string inUndoSequenceName, bool inIsUndoSequenceGhost);
		[OperationContract]
		void EndModification(bool inIsOk, bool inUpdates);
	}

	[ServiceContract(Name = "IDocuments", Namespace = "http://tempuri.org/")]
	public interface IDocuments
	{
		DocumentId EditedDocument { [OperationContract] get; }
		[OperationContract]
		PdmObjectId GetPdmObject(DocumentId inDocumentId);
		[OperationContract]
		string GetName(DocumentId inDocumentId);
		[OperationContract]
		DocumentId GetDocument(PdmObjectId inPdmObjectId);
		[OperationContract]
		void Open(ref DocumentId ioDocumentId);
		[OperationContract]
		void EnsureIsDirty(ref DocumentId ioDocumentId);
		[OperationContract]
		void Save(DocumentId inDocumentId);
		[OperationContract]
		void Close(DocumentId inDocumentId, bool inAsksUser, bool inSaves);
		[OperationContract]
		bool CanInclude(int inImporterIx, DocumentId inDocumentId);
		[OperationContract]
		List<DocumentId> Include(int inImporterIx, string inFullName, DocumentId inDocumentId, out List<string> outLog, out List<DocumentId> outBadDocumentIds);
	}

	[ServiceContract(Name = "IPdm", Namespace = "http://tempuri.org/")]
	public interface IPdm
	{
		[OperationContract]
		PdmObjectType GetType(PdmObjectId inObjectId, out string outExtension);
		[OperationContract]
		List<PdmObjectId> GetProjects(bool inGetsWorkingProjects, bool inGetsLibraryProjects);
		[OperationContract]
		string GetName(PdmObjectId inObjectId);
		[OperationContract]
		void SetName(PdmObjectId inObjectId, string inName);
		[OperationContract]
		void GetConstituents(PdmObjectId inObjectId, out List<PdmObjectId> outFolderIds, out List<PdmObjectId> outDocumentObjectIds);
		[OperationContract]
		PdmObjectId CreateProject(string inProjectName, bool inIsLibrary);
		[OperationContract]
		void AddReferencedProjects(PdmObjectId inProjectId, List<PdmObjectId> inReferencedProjectIds);
		[OperationContract]
		PdmObjectId CreateFolder(PdmObjectId inObjectId, string inFolderName);
		[OperationContract]
		PdmObjectId CreateDocument(PdmObjectId inContainerId, string inExtension, bool inUseDefaultTemplate);
		[OperationContract]
		void GetProjectFolderConstituents(PdmProjectFolderId inProjectFolderdId, out List<PdmProjectFolderId> outFolderIds, out List<PdmObjectId> outProjectIds);
		[OperationContract]
		string GetProjectFolderName(PdmProjectFolderId inProjectFolderId);
		[OperationContract]
		void MoveProjectFolder(PdmProjectFolderId inProjectFolderId, PdmProjectFolderId inDestinationFolderId);
		[OperationContract]
		void CheckIn(PdmObjectId inObjectId, bool inRecurses);
		[OperationContract]
		void UndoCheckOut(PdmObjectId inObjectId);
		[OperationContract]
		List<PdmMajorRevisionId> GetMajorRevisions(PdmObjectId inObjectId);
		[OperationContract]
		void SetMajorRevisionLifeCycleMainState(PdmMajorRevisionId inMajorRevisionId, PdmLifeCycleMainState inLifeCycle);
		[OperationContract]
		void SetLifeCycleMainState(PdmObjectId inObjectId, PdmLifeCycleMainState inLifeCycle);
	}

	[ServiceContract(Name = "IParameters", Namespace = "http://tempuri.org/")]
	public interface IParameters
	{
		[OperationContract]
		ElementId GetDescriptionParameter(DocumentId inDocumentId);
		[OperationContract]
		ElementId GetComplementaryPartNumberParameter(DocumentId inDocumentId);
		[OperationContract]
		string GetTextValue(ElementId inElementId);
		[OperationContract]
		void SetTextValue(ElementId inElementId, string inValue);
	}

	[ServiceContract(Name = "IGeometries3D", Namespace = "http://tempuri.org/")]
	public interface IGeometries3D
	{
		[OperationContract]
		ElementId CreateFrame(DocumentId inDocumentId, Frame3D inGeometry);
		[OperationContract]
		ElementId CreatePoint(DocumentId inDocumentId, Point3D inGeometry);
		[OperationContract]
		ElementId CreatePlane(DocumentId inDocumentId, Plane3D inGeometry);
		[OperationContract]
		ElementId GetAbsoluteFrame(DocumentId inDocumentId);
		[OperationContract]
		Frame3D GetFrameGeometry(ElementId inElementId);
	}

	[ServiceContract(Name = "IParts", Namespace = "http://tempuri.org/")]
	public interface IParts
	{
		[OperationContract]
		bool IsPart(DocumentId inDocumentId);
	}

	[ServiceContract(Name = "IAssemblies", Namespace = "http://tempuri.org/")]
	public interface IAssemblies
	{
		[OperationContract]
		bool IsAssembly(DocumentId inDocumentId);
	}

	[ServiceContract(Name = "IPdmAdmin", Namespace = "http://tempuri.org/")]
	public interface IPdmAdmin
	{
		string Login { [OperationContract] get; }
	}

	[ServiceContract(Name = "IDocuments", Namespace = "http://tempuri.org/")]
	public interface ICamDocuments
	{
		[OperationContract]
		List<ElementId> GetTools(DocumentId inDocumentId, bool inUsed);
	}

	[ServiceContract(Name = "IParameters", Namespace = "http://tempuri.org/")]
	public interface ICamParameters
	{
		[OperationContract]
		List<ParameterId> GetParameters(ElementExId inElementId);
		[OperationContract]
		string GetName(ParameterId inParameterId);
		[OperationContract]
		SmartObject GetValue(ParameterId inParameterId);
	}
}
