// Stand-in for the CAD/CAM host: answers the cut-down contracts from the document model: the edited
// document and its tools, and the PDM tree (projects, folders, documents with their text parameters,
// geometry and included model files) that the CAM export builds.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using TopSolid.Kernel.Automating;
using TopSolid.Cam.NC.Kernel.Automating;

namespace StandInHost
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
		ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
	public class HostService : IApplication, IDocuments, IPdm, IPdmAdmin, ICamDocuments, ICamParameters, IParameters,
		IGeometries3D, IParts, IAssemblies
	{
		private readonly DocumentModel model;

		public HostService(DocumentModel inModel)
		{
			model = inModel;
		}

		public int Version => model.Version;

		public int ProcessId => Process.GetCurrentProcess().Id;

		public DocumentId EditedDocument => new DocumentId(model.Document);

		public PdmObjectId GetPdmObject(DocumentId inDocumentId) => new PdmObjectId(Id(inDocumentId.PdmDocumentId));

		public string GetName(DocumentId inDocumentId) => Item(inDocumentId.PdmDocumentId).Name;

		// The host's importers: a file type and the extensions it takes.
		private static readonly string[][] importers = { new[] { "DXF", "*.dxf" }, new[] { "STEP", "*.stp", "*.step" }, new[] { "STL", "*.stl" } };

		public int ImporterCount => importers.Length;

		public void GetImporterFileType(int inImporterIx, out string outFileTypeName, out string[] outFileExtensions)
		{
			outFileTypeName = importers[inImporterIx][0];
			outFileExtensions = importers[inImporterIx].Skip(1).ToArray();
		}

		/// <summary>
		/// Always returns true, and EndModification keeps no undo sequence: changes made in between
		/// stay in the model even when inIsOk is false, where TopSolid undoes them.
		/// </summary>
		public bool StartModification(string inUndoSequenceName, bool inIsUndoSequenceGhost) => true;

		public void EndModification(bool inIsOk, bool inUpdates) { }

		public DocumentId GetDocument(PdmObjectId inPdmObjectId) => new DocumentId(Id(inPdmObjectId.Id));

		/// <summary>
		/// Open, EnsureIsDirty, Save and Close only check that the PDM object exists and throw a
		/// FaultException otherwise; unlike the host, nothing is opened, marked dirty, written or
		/// closed.
		/// </summary>
		public void Open(ref DocumentId ioDocumentId) => Item(ioDocumentId.PdmDocumentId);

		public void EnsureIsDirty(ref DocumentId ioDocumentId) => Item(ioDocumentId.PdmDocumentId);

		public void Save(DocumentId inDocumentId) => Item(inDocumentId.PdmDocumentId);

		public void Close(DocumentId inDocumentId, bool inAsksUser, bool inSaves) => Item(inDocumentId.PdmDocumentId);

		public bool CanInclude(int inImporterIx, DocumentId inDocumentId) => Item(inDocumentId.PdmDocumentId).Extension == ".TopPrt";

		/// <summary>Keeps the file's type and name in the document; a file that is not there makes it a bad document.</summary>
		public List<DocumentId> Include(int inImporterIx, string inFullName, DocumentId inDocumentId, out List<string> outLog, out List<DocumentId> outBadDocumentIds)
		{
			outLog = new List<string>();
			outBadDocumentIds = new List<DocumentId>();
			if (!File.Exists(inFullName))
			{
				outLog.Add("Cannot open '" + inFullName + "'.");
				outBadDocumentIds.Add(inDocumentId);
			}
			else
				Item(inDocumentId.PdmDocumentId).Included.Add(importers[inImporterIx][0] + " " + inFullName);
			return new List<DocumentId>();
		}

		public List<PdmObjectId> GetProjects(bool inGetsWorkingProjects, bool inGetsLibraryProjects) =>
			model.Items.Where(item => item.Value.IsProject && (item.Value.IsLibrary ? inGetsLibraryProjects : inGetsWorkingProjects))
				.Select(item => new PdmObjectId(item.Key)).ToList();

		public string GetName(PdmObjectId inObjectId) => Item(inObjectId.Id).Name;

		public void SetName(PdmObjectId inObjectId, string inName) => Item(inObjectId.Id).Name = inName;

		public void GetConstituents(PdmObjectId inObjectId, out List<PdmObjectId> outFolderIds, out List<PdmObjectId> outDocumentObjectIds)
		{
			outFolderIds = Children(inObjectId.Id, false).Select(id => new PdmObjectId(id)).ToList();
			outDocumentObjectIds = Children(inObjectId.Id, true).Select(id => new PdmObjectId(id)).ToList();
		}

		public PdmObjectId CreateProject(string inProjectName, bool inIsLibrary) =>
			new PdmObjectId(model.Add(new DocumentModel.PdmItem { Name = inProjectName, IsProject = true, IsLibrary = inIsLibrary }));

		/// <summary>
		/// Only checks the project's id; unlike the host, the referenced projects are not recorded.
		/// </summary>
		public void AddReferencedProjects(PdmObjectId inProjectId, List<PdmObjectId> inReferencedProjectIds) => Item(inProjectId.Id);

		public PdmObjectId CreateFolder(PdmObjectId inObjectId, string inFolderName) =>
			new PdmObjectId(model.Add(new DocumentModel.PdmItem { Name = inFolderName, Owner = Id(inObjectId.Id) }));

		public PdmObjectId CreateDocument(PdmObjectId inContainerId, string inExtension, bool inUseDefaultTemplate) =>
			new PdmObjectId(model.Add(new DocumentModel.PdmItem { Name = "", Owner = Id(inContainerId.Id), Extension = inExtension }));

		public void GetProjectFolderConstituents(PdmProjectFolderId inProjectFolderdId, out List<PdmProjectFolderId> outFolderIds, out List<PdmObjectId> outProjectIds)
		{
			// outProjectIds is always empty, whereas the host lists the projects that the folder
			// holds.
			outFolderIds = Children(Id(inProjectFolderdId.Id), false).Select(id => new PdmProjectFolderId(id)).ToList();
			outProjectIds = new List<PdmObjectId>();
		}

		public string GetProjectFolderName(PdmProjectFolderId inProjectFolderId) => Item(inProjectFolderId.Id).Name;

		public void MoveProjectFolder(PdmProjectFolderId inProjectFolderId, PdmProjectFolderId inDestinationFolderId) =>
			Item(inProjectFolderId.Id).Owner = Id(inDestinationFolderId.Id);

		/// <summary>
		/// CheckIn, UndoCheckOut and SetLifeCycleMainState only check the id, and
		/// SetMajorRevisionLifeCycleMainState ignores its arguments, so no check-in or life cycle
		/// state is kept as the host would keep it.
		/// </summary>
		public void CheckIn(PdmObjectId inObjectId, bool inRecurses) => Item(inObjectId.Id);

		public void UndoCheckOut(PdmObjectId inObjectId) => Item(inObjectId.Id);

		/// <summary>
		/// Gives exactly one revision for any object, its id being the object's id followed by
		/// "/A".
		/// </summary>
		public List<PdmMajorRevisionId> GetMajorRevisions(PdmObjectId inObjectId) =>
			new List<PdmMajorRevisionId> { new PdmMajorRevisionId(Id(inObjectId.Id) + "/A") };

		public void SetMajorRevisionLifeCycleMainState(PdmMajorRevisionId inMajorRevisionId, PdmLifeCycleMainState inLifeCycle) { }

		public void SetLifeCycleMainState(PdmObjectId inObjectId, PdmLifeCycleMainState inLifeCycle) => Item(inObjectId.Id);

		public ElementId GetDescriptionParameter(DocumentId inDocumentId) => new ElementId(new DocumentId(Id(inDocumentId.PdmDocumentId)), 1);

		public ElementId GetComplementaryPartNumberParameter(DocumentId inDocumentId) => new ElementId(new DocumentId(Id(inDocumentId.PdmDocumentId)), 2);

		public string GetTextValue(ElementId inElementId) =>
			Item(inElementId.DocumentId.PdmDocumentId).Texts.TryGetValue(inElementId.Id, out string text) ? text : "";

		public void SetTextValue(ElementId inElementId, string inValue) => Item(inElementId.DocumentId.PdmDocumentId).Texts[inElementId.Id] = inValue;

		public ElementId CreateFrame(DocumentId inDocumentId, Frame3D inGeometry) => Geometry(inDocumentId, inGeometry);

		public ElementId CreatePoint(DocumentId inDocumentId, Point3D inGeometry) => Geometry(inDocumentId, inGeometry);

		public ElementId CreatePlane(DocumentId inDocumentId, Plane3D inGeometry) => Geometry(inDocumentId, inGeometry);

		public ElementId GetAbsoluteFrame(DocumentId inDocumentId) => new ElementId(new DocumentId(Id(inDocumentId.PdmDocumentId)), 3);

		public Frame3D GetFrameGeometry(ElementId inElementId) => (Frame3D)Item(inElementId.DocumentId.PdmDocumentId).Geometries[inElementId.Id];

		public bool IsPart(DocumentId inDocumentId) => Item(inDocumentId.PdmDocumentId).Extension == ".TopPrt";

		public bool IsAssembly(DocumentId inDocumentId) => Item(inDocumentId.PdmDocumentId).Extension == ".TopAsm";

		public PdmObjectType GetType(PdmObjectId inObjectId, out string outExtension)
		{
			// Unlike the host, which types any PDM object, this accepts only the edited document's
			// id and throws for any other. It always reports a TopSolid document with the edited
			// document's extension.
			Document(new DocumentId(inObjectId.Id));
			outExtension = model.Type;
			return PdmObjectType.TopSolidDocument;
		}

		public string Login => model.Login;

		/// <summary>
		/// inUsed is ignored: every tool of the model is listed, numbered from 1.
		/// </summary>
		public List<ElementId> GetTools(DocumentId inDocumentId, bool inUsed)
		{
			DocumentId document = new DocumentId(Document(inDocumentId));
			return Enumerable.Range(1, model.Tools.Count).Select(id => new ElementId(document, id)).ToList();
		}

		public List<ParameterId> GetParameters(ElementExId inElementId) =>
			Tool(inElementId).Select(parameter => new ParameterId(inElementId, parameter.Key)).ToList();

		public string GetName(ParameterId inParameterId) => Parameter(inParameterId).Key;

		public SmartObject GetValue(ParameterId inParameterId) => Parameter(inParameterId).Value;

		private string Document(DocumentId inDocumentId)
		{
			if (inDocumentId.IsEmpty || inDocumentId.PdmDocumentId != model.Document)
				throw new FaultException("No such document: '" + inDocumentId.PdmDocumentId + "'.");
			return model.Document;
		}

		private DocumentModel.PdmItem Item(string inId)
		{
			if (inId == null || !model.Items.ContainsKey(inId))
				throw new FaultException("No such PDM object: '" + inId + "'.");
			return model.Items[inId];
		}

		private string Id(string inId)
		{
			Item(inId);
			return inId;
		}

		private ElementId Geometry(DocumentId inDocumentId, object inGeometry)
		{
			DocumentModel.PdmItem item = Item(inDocumentId.PdmDocumentId);
			item.Geometries[++item.Elements] = inGeometry;
			return new ElementId(inDocumentId, item.Elements);
		}

		// The folders (inDocuments false) or documents that inOwner holds.
		private IEnumerable<string> Children(string inOwner, bool inDocuments) => model.Items
			.Where(item => item.Value.Owner == inOwner && !item.Value.IsProject && (item.Value.Extension != null) == inDocuments)
			.Select(item => item.Key);

		private List<KeyValuePair<string, SmartObject>> Tool(ElementExId inElementId)
		{
			ElementId element = inElementId.ElementId;
			Document(element.DocumentId);
			if (element.Id < 1 || element.Id > model.Tools.Count)
				throw new FaultException("No such tool: " + element.Id + ".");
			return model.Tools[element.Id - 1];
		}

		private KeyValuePair<string, SmartObject> Parameter(ParameterId inParameterId)
		{
			foreach (KeyValuePair<string, SmartObject> parameter in Tool(inParameterId.ElementId))
				if (parameter.Key == inParameterId.Name)
					return parameter;
			throw new FaultException("No such parameter: '" + inParameterId.Name + "'.");
		}
	}
}
