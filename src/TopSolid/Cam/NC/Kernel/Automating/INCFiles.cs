using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to manage the NC files of a client.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 9, 0, 0)]
	[ComVisible(true)]
	public interface INCFiles
	{
		/// <summary>
		/// Is a document an NCFiles document?
		/// </summary>
		/// <param name="inDocumentId">The Id of a document.</param>
		/// <returns>True if the corresponding document is of type <see cref="T:TopSolidCam.NCFiles.NCFilesDocument"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		bool IsNCFilesDocument(DocumentId inDocumentId);

		/// <summary>
		/// Gets the NCFiles documents contained in an unnamed NC document.
		/// </summary>
		/// <param name="inCamDocumentId">The Id of a CAM document.</param>
		/// <param name="inPPId">The Id of NC post-processing.</param>
		/// <returns>The list of document Ids of all NC Files.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		List<DocumentId> GetNCFilesDocuments(DocumentId inCamDocumentId, string inPPId);

		/// <summary>
		/// Get ordered list of NCFiles given an ISO document id.
		/// </summary>
		/// <param name="inIsoDocumentId">The Id of an NC document.</param>
		/// <returns>List of the Id of NC files.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		List<ElementId> GetNCFiles(DocumentId inIsoDocumentId);

		/// <summary>
		/// Is an element an NC file?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>If <paramref name="inElementId"/> corresponds to an NC file.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		bool IsNCFile(ElementId inElementId);

		/// <summary>
		/// Gets the number of lines of the NC file.
		/// </summary>
		/// <param name="inElementId">The Id of a lines.</param>
		/// <returns>Size of NC file.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		int GetNCCodesSize(ElementId inElementId);

		/// <summary>
		/// Gets the NC codes stored in the NC file.
		/// </summary>
		/// <param name="inElementId">Id of a NC file.</param>
		/// <returns>List of lines of NC file.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		List<string> GetNCCodes(ElementId inElementId);

		/// <summary>
		/// Gets a portion of the NC codes stored in the NC file.
		/// </summary>
		/// <param name="inElementId">Id of a NC file.</param>
		/// <param name="inLinesNumber">The number of lines to get.</param>
		/// <param name="inStartingLine">The index to start counting from.</param>
		/// <returns>A list containing <paramref name="inLinesNumber"/> NC codes lines starting from <paramref name="inStartingLine"/>.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		List<string> GetNCCodesPartial(ElementId inElementId, int inLinesNumber, int inStartingLine);

		/// <summary>
		/// Exports an NCFiles into an NC file.
		/// </summary>
		/// <param name="inElementId">Id of NC file to be exported.</param>
		/// <param name="inFileName">File name used to write NC codes to.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		void ExportNCCodes(ElementId inElementId, string inFileName);

		/// <summary>
		/// Updates the NC codes stored in an NC file with the codes stored in a given file.
		/// </summary>
		/// <param name="inElementId">Id of NC file to be updated.</param>
		/// <param name="inFileName">File name to open the NC codes from.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		void UpdateNCCodes(ElementId inElementId, string inFileName);

		/// <summary>
		/// Updates the NC codes stored in an NC file with the specified codes.
		/// </summary>
		/// <param name="inElementId">Id of NC file to be updated.</param>
		/// <param name="inClear">True to clear existing NC, false to add the codes.</param>
		/// <param name="inNCCodes">NC codes stored into the NC file. All previous NC codes will be erased.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 9, 0, 0)]
		void UpdateNCCodesPartial(ElementId inElementId, bool inClear, List<string> inNCCodes);
	}
}
