// Stand-in for the CAD/CAM host: answers the cut-down contracts from the document model.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using TopSolid.Kernel.Automating;
using TopSolid.Cam.NC.Kernel.Automating;

namespace StandInHost
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
		ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
	public class HostService : IApplication, IDocuments, IPdm, IPdmAdmin, ICamDocuments, ICamParameters
	{
		private readonly DocumentModel model;

		public HostService(DocumentModel inModel)
		{
			model = inModel;
		}

		public int Version => model.Version;

		public int ProcessId => Process.GetCurrentProcess().Id;

		public DocumentId EditedDocument => new DocumentId(model.Document);

		public PdmObjectId GetPdmObject(DocumentId inDocumentId) => new PdmObjectId(Document(inDocumentId));

		public string GetName(DocumentId inDocumentId) => Document(inDocumentId);

		public PdmObjectType GetType(PdmObjectId inObjectId, out string outExtension)
		{
			Document(new DocumentId(inObjectId.Id));
			outExtension = model.Type;
			return PdmObjectType.TopSolidDocument;
		}

		public string Login => model.Login;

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
