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
	}

	[ServiceContract(Name = "IDocuments", Namespace = "http://tempuri.org/")]
	public interface IDocuments
	{
		DocumentId EditedDocument { [OperationContract] get; }
		[OperationContract]
		PdmObjectId GetPdmObject(DocumentId inDocumentId);
		[OperationContract]
		string GetName(DocumentId inDocumentId);
	}

	[ServiceContract(Name = "IPdm", Namespace = "http://tempuri.org/")]
	public interface IPdm
	{
		[OperationContract]
		PdmObjectType GetType(PdmObjectId inObjectId, out string outExtension);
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
