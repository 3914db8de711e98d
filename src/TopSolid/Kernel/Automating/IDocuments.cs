using System;
using System.Collections.Generic;
using System.Windows;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Service for handling the documents.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IDocuments
	{
		/// <summary>
		/// Sets/gets the edited document.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		DocumentId EditedDocument { [OperationContract] get; [OperationContract] set; }

		/// <summary>
		/// Returns the containing document of the edition context or null.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		DocumentId EditingContextDocument { [OperationContract] get; }

		/// <summary>
		/// Subscribes to TopSolid events.
		/// This operation should be used only if Topsolid will be the master of communication with the remote application.
		/// The remote application inClientName will be called AFTER the operation relative to the event.
		/// The connection to the remote application inClientName is made with a compatible channel between the two programs (assuming the Topsolid application is a client of the remote inClientName).
		/// </summary>
		/// <param name="inClientVersion">Version of remote application: Topsolid.Kernel.G.LinkageApplication.Version</param>
		/// <param name="inClientName">Name of the Remote application. Must be of the format inClientName@domain.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SubscribeToEvents(int inClientVersion, string inClientName);

		/// <summary>
		/// Subscribes to TopSolid events.
		/// This operation should be used only if Topsolid will be the master of communication with the remote application.
		/// The remote application inClientName will be called AFTER the operation relative to the event.
		/// The connection to the remote application inClientName is made with the TCP channel between the two programs (assuming the Topsolid application is a client of the remote inClientName).
		/// </summary>
		/// <param name="inClientVersion">Version of remote application: Topsolid.Kernel.G.LinkageApplication.Version</param>
		/// <param name="inClientName">Name of the Remote application. Must be of the format inClientName@domain.</param>
		/// <param name="inClientAddress">Address of the remote application.</param>
		/// <param name="inClientPort">Port of the remote application.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		void SubscribeToEventsTcp(int inClientVersion, string inClientName,
															string inClientAddress, int inClientPort);

		/// <summary>
		/// Unsubscribes from TopSolid events.
		/// </summary>
		/// <param name="inClientName">Name of the Remote application. Must be of the format inClientName@domain.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void UnsubscribeFromEvents(string inClientName);


		/// <summary>
		/// Unsubscribes from TopSolid events.
		/// This operation should be done only if TopSolid is not the communication master.
		/// 2 conditions must be assured:
		/// - No open pipe with the remote application inClientName must still be open. This means that the connection has to be made with another operation then SubscribeToEvents
		/// - The operation is done before the shut-down of the remote application inClientName. If there are no more subscriptions, TopSolid will try to close the communication pipe with the remote application.
		/// </summary>
		/// <param name="inClientName">Name of the Remote application. Must be of the format inClientName@domain.</param>
		/// <param name="inClientAddress">Address of the remote application.</param>
		/// <param name="inClientPort">Port of the remote application.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		void UnsubscribeFromEventsTcp(string inClientName, string inClientAddress, int inClientPort);

		/// <summary>
		/// Gets the document with the given PdmObjectId.
		/// </summary>
		/// <param name="inPdmObjectId">Id of PDM object.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		DocumentId GetDocument(PdmObjectId inPdmObjectId);

		/// <summary>
		/// Gets the PDM object with the given document id.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		PdmObjectId GetPdmObject(DocumentId inDocumentId);

		/// <summary>
		/// Checks if a document exists.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool Exists(DocumentId inDocumentId);

		/// <summary>
		/// Gets all the document ids.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<DocumentId> GetDocuments();

		/// <summary>
		/// Gets all the open document ids.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<DocumentId> GetOpenDocuments();

		/// <summary>
		/// Gets all the referenced documents of a document.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<DocumentId> GetReferencedDocuments(DocumentId inDocumentId, bool inRequiresDependence);

		/// <summary>
		/// Gets all the synchronized documents of a document.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<DocumentId> GetSynchronizedDocuments(DocumentId inDocumentId);

		/// <summary>
		/// Closes a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inAsksUser">Determines whether the end user is interactively asked.</param>
		/// <param name="inSaves">Determines whether the documents that should be saved
		/// if asking the end user are saved.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void Close(DocumentId inDocumentId, bool inAsksUser, bool inSaves);

		/// <summary>
		/// Closes all the documents.
		/// </summary>
		/// <param name="inAsksUser">Determines whether the end user is interactively asked.</param>
		/// <param name="inSaves">Determines whether the documents that should be saved
		/// if asking the end user are saved.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void CloseAll(bool inAsksUser, bool inSaves);

		/// <summary>
		/// Saves a document immediately.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void Save(DocumentId inDocumentId);

		/// <summary>
		/// Opens a document.
		/// </summary>
		/// <param name="ioDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void Open(ref DocumentId ioDocumentId);

		/// <summary>
		/// Gets the name of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		string GetName(DocumentId inDocumentId);

		/// <summary>
		/// Sets the name of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inName">The name to set.</param>
		[AvailableSinceVersion(7, 7, 201, 100)]
		[OperationContract]
		void SetName(DocumentId inDocumentId, string inName);

		/// <summary>
		/// Checks if a document is dirty.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsDirty(DocumentId inDocumentId);

		/// <summary>
		/// Asks to save a document.
		/// </summary>
		/// <param name="ioDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void EnsureIsDirty(ref DocumentId ioDocumentId);

		/// <summary>
		/// Gets the guid of the type of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		Guid GetTypeGuid(DocumentId inDocumentId);

		/// <summary>
		/// Gets the full name of the type of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		string GetTypeFullName(DocumentId inDocumentId);

		/// <summary>
		/// Checks if a document canot be operated normally due to missing metadatas.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsInvalid(DocumentId inDocumentId);

		/// <summary>
		/// Checks if a document needs refreshing.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool NeedsRefreshing(DocumentId inDocumentId);

		/// <summary>
		/// Checks if a document is synchronized.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsSynchronized(DocumentId inDocumentId);

		/// <summary>
		/// Checks if a document can be exported.
		/// </summary>
		/// <param name="inExporterIx">Index of exporter.</param>
		/// <param name="inDocumentId">Id of document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool CanExport(int inExporterIx, DocumentId inDocumentId);

		/// <summary>
		/// Exports a document.
		/// </summary>
		/// <param name="inExporterIx">Index of exporter.</param>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">Full name of file.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void Export(int inExporterIx, DocumentId inDocumentId,
			string inFullName);

		/// <summary>
		/// Exports a document with options.
		/// </summary>
		/// <param name="inExporterIx">Index of exporter.</param>
		/// <param name="inOptions">The options (see <see cref="IApplication.GetExporterOptions"/>) (can be null).</param>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">Full name of file.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void ExportWithOptions(int inExporterIx, List<KeyValue> inOptions, DocumentId inDocumentId,
			string inFullName);

		/// <summary>
		/// Imports a document.
		/// </summary>
		/// <param name="inImporterIx">Index of importer.</param>
		/// <param name="inFullName">Full name of file.</param>
		/// <param name="inContainer">Id of container.</param>
		/// <param name="outLog">Log.</param>
		/// <param name="outBadDocumentIds">Bad document ids.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<DocumentId> Import(int inImporterIx, string inFullName,
			PdmObjectId inContainer, out List<string> outLog, out List<DocumentId> outBadDocumentIds);

		/// <summary>
		/// Imports a document with options.
		/// </summary>
		/// <param name="inImporterIx">Index of importer.</param>
		/// <param name="inOptions">Options.</param>
		/// <param name="inFullName">Full name of file.</param>
		/// <param name="inContainer">Id of container.</param>
		/// <param name="outLog">Log.</param>
		/// <param name="outBadDocumentIds">Bad document ids.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<DocumentId> ImportWithOptions(int inImporterIx, List<KeyValue> inOptions, string inFullName,
			PdmObjectId inContainer, out List<string> outLog, out List<DocumentId> outBadDocumentIds);

		/// <summary>
		/// Checks if a document can be included.
		/// </summary>
		/// <param name="inImporterIx">Index of importer.</param>
		/// <param name="inDocumentId">Id of document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool CanInclude(int inImporterIx, DocumentId inDocumentId);

		/// <summary>
		/// Includes a document.
		/// </summary>
		/// <param name="inImporterIx">Index of importer.</param>
		/// <param name="inFullName">Full name of file.</param>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="outLog">Log.</param>
		/// <param name="outBadDocumentIds">Bad document ids.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<DocumentId> Include(int inImporterIx, string inFullName,
			DocumentId inDocumentId, out List<string> outLog, out List<DocumentId> outBadDocumentIds);

		/// <summary>
		/// Includes a document with options.
		/// </summary>
		/// <param name="inImporterIx">Index of importer.</param>
		/// <param name="inOptions">Options.</param>
		/// <param name="inFullName">Full name of file.</param>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="outLog">Log.</param>
		/// <param name="outBadDocumentIds">Bad document ids.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<DocumentId> IncludeWithOptions(int inImporterIx, List<KeyValue> inOptions, string inFullName,
			DocumentId inDocumentId, out List<string> outLog, out List<DocumentId> outBadDocumentIds);

		/// <summary>
		/// Checks if a document can be printed.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool CanPrint(DocumentId inDocumentId);

		/// <summary>
		/// Prints a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inColorMapping">Color mapping.</param>
		/// <param name="inResolution">Resolution.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void Print(DocumentId inDocumentId,
			PrintColorMapping inColorMapping,
			int inResolution);

		/// <summary>
		/// Gets the PDM minor revision of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		PdmMinorRevisionId GetPdmMinorRevision(DocumentId inDocumentId);

		/// <summary>
		/// Gets the document of a PDM minor revision.
		/// </summary>
		/// <param name="inMinorRevisionId">Id of PDM minor revision.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		DocumentId GetMinorRevisionDocument(PdmMinorRevisionId inMinorRevisionId);

		/// <summary>
		/// Loads the base elements of a document for consulting. This operations is conducted in background and its
		/// disk time will not appear in the command question.
		/// </summary>
		/// <param name="ioDocumentId">Id of document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		void Consult(DocumentId ioDocumentId);

		/// <summary>
		/// Asks to drop the document of XML to a constructor.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		string Drop(DocumentId inDocumentId);

		/// <summary>
		/// Gets the universal id of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="outDomain">The domain.</param>
		/// <param name="outName">The name.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void GetUniversalId(DocumentId inDocumentId, out string outDomain, out string outName);

		/// <summary>
		/// Sets the universal id of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inDomain">The domain.</param>
		/// <param name="inName">The name.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 300, 60)]
		void SetUniversalId(DocumentId inDocumentId, string inDomain, string inName);

		/// <summary>
		/// Updates a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inUpdatesAll">Determines whether refreshes all the recursive owned documents.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void Update(DocumentId inDocumentId, bool inUpdatesAll);

		/// <summary>
		/// Refreshes a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void Refresh(DocumentId inDocumentId);

		/// <summary>
		/// Rebuilds a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void Rebuild(DocumentId inDocumentId);

		/// <summary>
		/// Gets the names of the properties of a document.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		List<string> GetProperties(DocumentId inDocumentId);

		/// <summary>
		/// Gets the localized domain name of a document property with unit.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		string GetPropertyLocalizedDomainName(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Gets the localized name of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		string GetPropertyLocalizedName(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Gets the type of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		PropertyType GetPropertyType(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Gets <see cref="double"/> value of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		double GetPropertyRealValue(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Get the real property unit type and unit name related to unit.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		/// <param name="outUnitType">The real property unit type.</param>
		/// <param name="outUnitSymbol">The real property unit symbol.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		void GetPropertyRealUnit(DocumentId inDocumentId, string inFullName, out UnitType outUnitType, out string outUnitSymbol);

		/// <summary>
		/// Gets <see cref="int"/> value of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		int GetPropertyIntegerValue(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Gets <see cref="bool"/> value of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		bool GetPropertyBooleanValue(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Gets <see cref="string"/> value of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		string GetPropertyTextValue(DocumentId inDocumentId, string inFullName);

		/// <summary>
		/// Gets <see cref="DateTime"/> value of a document property.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <param name="inFullName">The property full name.</param>
		[AvailableSinceVersion(7, 8, 300, 60)]
		[OperationContract]
		DateTime GetPropertyDateTimeValue(DocumentId inDocumentId, string inFullName);

	}
}
