using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Service for handling the classifications.
	/// </summary>
	[AvailableSinceVersion(7, 10, 0, 0)]
	[ServiceContract]
	[ComVisible(true)]
	public interface IClassifications
	{
		/// <summary>
		/// Returns whether a document is a classification.
		/// </summary>
		/// <param name="inDocumentId">The document.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		bool IsClassification(DocumentId inDocumentId);

		/// <summary>
		/// Returns DocumentClassificationManager.FindClassificationDepth.
		/// </summary>
		/// <param name="inDocumentId">The document.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		int FindClassificationDepth(DocumentId inDocumentId);

		/// <summary>
		/// Returns DocumentClassificationManager.GetMutipleClassifyingParameter.
		/// </summary>
		/// <param name="inDocumentId">The document.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId GetMultipleClassifyingParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the elements of the levels classified by <paramref name="inDocumentId"/>.
		/// </summary>
		/// <param name="inDocumentId">The classifying document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> GetLevels(DocumentId inDocumentId);

		/// <summary>
		/// Creates a level in the classification <paramref name="inDocumentId"/>.
		/// </summary>
		/// <param name="inDocumentId">The containing classifying document.</param>
		/// <param name="inDescription">The created level description.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId CreateLevel(DocumentId inDocumentId, string inDescription);

		/// <summary>
		/// Deletes the element <paramref name="inElementId"/> representing a level.
		/// </summary>
		/// <param name="inElementId">The element representing the level to delete.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void DeleteLevel(ElementId inElementId);

		/// <summary>
		/// Gets the elements of the classes contained in <paramref name="inDocumentId"/>.
		/// </summary>
		/// <param name="inDocumentId">The containing classifying document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		List<ElementId> GetClasses(DocumentId inDocumentId);

		/// <summary>
		/// Gets the elements of the subclasses of the element <paramref name="inElementId"/>.
		/// </summary>
		/// <param name="inElementId">The element of the parent class.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		List<ElementId> GetSubclasses(ElementId inElementId);

		/// <summary>
		/// Creates a class in the classification <paramref name="inDocumentId"/>.
		/// </summary>
		/// <param name="inDocumentId">The containing classifying document.</param>
		/// <param name="inDescription">The created class description.</param>
		/// <param name="inCode">The created class code.</param>
		/// <param name="inComment">The created class comment.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId CreateClass(DocumentId inDocumentId, string inDescription, string inCode, string inComment);

		/// <summary>
		/// Creates a class in the classification element <paramref name="inElementId"/>.
		/// </summary>
		/// <param name="inElementId">The element of the containing classifying document.</param>
		/// <param name="inDescription">The created sublass description.</param>
		/// <param name="inCode">The created subclass code.</param>
		/// <param name="inComment">The created subclass comment.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId CreateSubclass(ElementId inElementId, string inDescription, string inCode, string inComment);

		/// <summary>
		/// Gets the specific code of the class <paramref name="inElementId"/>.
		/// </summary>
		/// <param name="inElementId">The element of the class.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		string GetClassCode(ElementId inElementId);

		/// <summary>
		/// Sets the specific code of the class <paramref name="inElementId"/> to <paramref name="inCode"/>.
		/// </summary>
		/// <param name="inElementId">The element of the class.</param>
		/// <param name="inCode">The new specific code.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		void SetClassCode(ElementId inElementId, string inCode);

		/// <summary>
		/// Gets the specific ERP id of the class <paramref name="inElementId"/>.
		/// </summary>
		/// <param name="inElementId">The element of the class.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		string GetClassErpId(ElementId inElementId);

		/// <summary>
		/// Sets the specific ERP id of the class <paramref name="inElementId"/> to <paramref name="inErpId"/>.
		/// </summary>
		/// <param name="inElementId">The element of the class.</param>
		/// <param name="inErpId">The new specific ERP id.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetClassErpId(ElementId inElementId, string inErpId);
	}
}
