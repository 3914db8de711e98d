using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Service for querying to the application.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IApplication
	{
		/// <summary>
		/// Gets the version.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		int Version { [OperationContract] get; }

		/// <summary>
		/// Gets the name of the command that is active or paused at the moment.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		string ActiveCommandName { [OperationContract] get; }

		/// <summary>
		/// Gets or sets the name of the current printer.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		string CurrentPrinterName { [OperationContract] get; [OperationContract] set; }

		/// <summary>
		/// Returns the name of the printers.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<string> PrinterNames { [OperationContract] get; }

		/// <summary>
		/// Gets or sets the name of the current paper format.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		string CurrentPaperFormat { [OperationContract] get; [OperationContract] set; }

		/// <summary>
		/// Returns all the paper formats.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<string> PaperFormats { [OperationContract] get; }

		/// <summary>
		/// Gets or sets the name of the current paper source.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		string CurrentPaperSource { [OperationContract] get; [OperationContract] set; }

		/// <summary>
		/// Returns all the paper sources.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		List<string> PaperSources { [OperationContract] get; }

		/// <summary>
		/// Returns count of all exporters.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		int ExporterCount { [OperationContract] get; }

		/// <summary>
		/// Returns count of all importers.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		int ImporterCount { [OperationContract] get; }

		/// <summary>
		/// Gets the name of the current User Interface culture.
		/// </summary>
		[AvailableSinceVersion(7, 6, 0, 0)]
		string CurrentUICultureName { [OperationContract] get; }

		/// <summary>
		/// Gets IsWindowMinimized property.
		/// </summary>
		[AvailableSinceVersion(7, 7, 0, 0)]
		bool IsWindowMinimized { [OperationContract] get; }

		/// <summary>
		/// Gets IsWindowMaximized property.
		/// </summary>
		[AvailableSinceVersion(7, 7, 0, 0)]
		bool IsWindowMaximized { [OperationContract] get; }

		/// <summary>
		/// Starts a modification with an undo sequence that allows undoing and redoing the following changes.
		/// </summary>
		/// <param name="inUndoSequenceName">The name of the undo sequence.</param>
		/// <param name="inIsUndoSequenceGhost">Determines if the undo sequence should be a ghost one i.e. not displayed in
		/// the list of modifications having been made to the database, not saved to the database, and internally discarded
		/// at the next save whatever its kind.</param>
		/// <returns>Returns true if start succeeded, false otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool StartModification(string inUndoSequenceName, bool inIsUndoSequenceGhost);

		/// <summary>
		/// Ends the current modification with an undo sequence that allows undoing and redoing the modifications done.
		/// </summary>
		/// <param name="inIsOk">Determines whether the modification should end with success or failure i.e. if the undo sequence should be kept.</param>
		/// <param name="inUpdates">Determines whether the documents should be updated after the modification.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void EndModification(bool inIsOk, bool inUpdates);

		/// <summary>
		/// Gets an exporter file type.
		/// </summary>
		/// <param name="inExporterIx">Index of exporter.</param>
		/// <param name="outFileTypeName">File type name of exporter.</param>
		/// <param name="outFileExtensions">File extensions of exporter.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void GetExporterFileType(int inExporterIx, out string outFileTypeName, out string[] outFileExtensions);

		/// <summary>
		/// Returns the options of the exporter with index <paramref name="inExporterIx"/>.
		/// </summary>
		/// <param name="inExporterIx">The exporter index.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<KeyValue> GetExporterOptions(int inExporterIx);

		/// <summary>
		/// Returns <c>true</c> if the given exporter is valid i.e. ready to export or not, <c>false</c> otherwise.
		/// </summary>
		/// <param name="inExporterIx">The index of the tested exporter.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool IsExporterValid(int inExporterIx);

		/// <summary>
		/// Gets an importer file type.
		/// </summary>
		/// <param name="inImporterIx">Index of importer.</param>
		/// <param name="outFileTypeName">File type name of importer.</param>
		/// <param name="outFileExtensions">File extensions of importer.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		void GetImporterFileType(int inImporterIx, out string outFileTypeName, out string[] outFileExtensions);

		/// <summary>
		/// Returns the options of the importer with index <paramref name="inImporterIx"/>.
		/// </summary>
		/// <param name="inImporterIx">The importer index.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<KeyValue> GetImporterOptions(int inImporterIx);

		/// <summary>
		/// Returns <c>true</c> if the given importer is valid i.e. ready to import or not, <c>false</c> otherwise.
		/// </summary>
		/// <param name="inImporterIx">The index of the tested importer.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 0, 0)]
		bool IsImporterValid(int inImporterIx);

		/// <summary>
		/// Returns if a module is licensed.
		/// </summary>
		/// <param name="inModuleId">Module id (LicenseDb.Db_TopsolidDom is the only one supported).</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 100)]
		bool IsLicenseValid(int inModuleId);

		/// <summary>
		/// Return if a module of the provider with the good version is licensed.
		/// </summary>
		/// <param name="inProvider">Provider name of the licensed produit. Provider <b>MUST</b> be win</param>
		/// <param name="inPublicKey">key that is going to ask to Private Key Manager software to check license.</param>
		/// <param name="inVersionMajor">Major version needed.</param>
		/// <param name="inVersionMinor">Minor version. if 0 no check minor version.</param>
		/// <param name="inModuleId">Id of the requested module (LicenseDb.Db_TopsolidDom, LicenseDb.Db_TopsolidBatch, LicenseDb.Db_TopsolidDesign or LicenseDb.Db_TopsolidOne).</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0, 0)]
		bool IsProviderLicenseValid(string inProvider, string inPublicKey, int inVersionMajor, int inVersionMinor, int inModuleId);

		/// <summary>
		/// Minimizes the window.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0, 0)]
		void MinimizeWindow();

		/// <summary>
		/// Maximizes the window.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0, 0)]
		void MaximizeWindow();

		/// <summary>
		/// Restores the window from any maximized or minimized state.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0, 0)]
		void RestoreWindow();

		/// <summary>
		/// Puts the window to front.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 0, 0)]
		void BringToFrontWindow();

		/// <summary>
		/// Quits the application.
		/// </summary>
		/// <param name="inAsksUser">Determines whether the end user is interactively asked.</param>
		/// <param name="inSaves">Determines whether the documents that should be saved if asking the end user are saved.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 160)]
		void Quit(bool inAsksUser, bool inSaves);

		/// <summary>
		/// Starts a journal writing the work as assembly language into the file of path <paramref name="inFilePath"/>.
		/// </summary>
		/// <param name="inFilePath">The path of the file the journal is written into (overridden if existing).</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void StartJournaling(string inFilePath);

		/// <summary>
		/// Ends the journal.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void EndJournaling();

		/// <summary>
		/// Sets whether hosts, host members and/or argument names are written in method calls of journals
		/// i.e. sets results to simulate by writing only the definitely mandatory method names.
		/// </summary>
		/// <param name="inWritesHost">Determines whether method call hosts are written in method calls.</param>
		/// <param name="inWritesHostMember">Determines whether host members are written in method calls.</param>
		/// <param name="inWritesArgumentName">Determines whether argument names are written in method calls.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetJournalingMethodCall(bool inWritesHost, bool inWritesHostMember, bool inWritesArgumentName);

		/// <summary>
		/// Returns the current process Id.
		/// </summary>
		[AvailableSinceVersion(7, 10, 0, 0)]
		int ProcessId { [OperationContract]get; }
	}
}
