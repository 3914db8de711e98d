using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Windows;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Parameters service interface.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 6)]
	[ComVisible(true)]
	public interface IParameters
	{
		/// <summary>
		/// Gets the parameters of a document.
		/// It returns only the intermediate parameters (not in any folder of the tree).
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		List<ElementId> GetParameters(DocumentId inDocumentId);

		/// <summary>
		/// Gets the parameters folder of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		ElementId GetParametersFolder(DocumentId inDocumentId);

		/// <summary>
		/// Gets the system parameters folder of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		ElementId GetSystemParametersFolder(DocumentId inDocumentId);

		/// <summary>
		/// Gets the parameter type.
		/// </summary>
		/// <param name="inElementId"> Parameter element id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ParameterType GetParameterType(ElementId inElementId);

		/// <summary>
		/// Determines if a parameter has a value.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		bool HasValue(ElementId inElementId);

		/// <summary>
		/// Clears the value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void ClearValue(ElementId inElementId);

		/// <summary>
		/// Gets the real value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		double GetRealValue(ElementId inElementId);

		/// <summary>
		/// Sets the real value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> The value (use the unit symbol given by TopSolid kernel). </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetRealValue(ElementId inElementId, double inValue);

		/// <summary>
		/// Gets the unit of a real parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="outUnitType"> The unit type. </param>
		/// <param name="outUnitSymbol"> The unit symbol. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void GetRealUnit(ElementId inElementId, out UnitType outUnitType, out string outUnitSymbol);

		/// <summary>
		/// Sets the unit of a real parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inUnitType"> The unit type. </param>
		/// <param name="inUnitSymbol"> The unit symbol. </param>
		/// <remarks> Avoid using this method when creating a new real parameter using <see cref="CreateRealParameter"/> (use <see cref="CreateRealParameter(DocumentId, UnitType, double)"/> overload). </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetRealUnit(ElementId inElementId, UnitType inUnitType, string inUnitSymbol);

		/// <summary>
		/// Creates a real parameter on a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inUnitType"> Unit type of the real value. </param>
		/// <param name="inValue"> The real value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId CreateRealParameter(DocumentId inDocumentId, UnitType inUnitType, double inValue);

		/// <summary>
		/// Creates a smart real parameter on a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inSmartReal"> The smart real definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId CreateSmartRealParameter(DocumentId inDocumentId, SmartReal inSmartReal);

		/// <summary>
		/// Sets the smart real parameter creation.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inSmartReal"> The smart real definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetSmartRealParameterCreation(ElementId inElementId, SmartReal inSmartReal);

		/// <summary>
		/// Gets the smart real parameter creation definition.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="outSmartReal"> The smart real definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void GetSmartRealParameterCreation(ElementId inElementId, out SmartReal outSmartReal);

		/// <summary>
		/// Sets the smart real parameter creation unit auto.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inIsUnitAuto"> Sets to <c>true</c> if the unit is automatically determined in the smart real parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetSmartRealParameterCreationUnitAuto(ElementId inElementId, bool inIsUnitAuto);

		/// <summary>
		/// Determines whether the unit is set to automatic in the smart real parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		bool IsSmartRealParameterCreationUnitAuto(ElementId inElementId);

		/// <summary>
		/// Publishes a real.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inDescription"> real description. </param>
		/// <param name="inDefinition"> Real definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		ElementId PublishReal(DocumentId inDocumentId, string inDescription, SmartReal inDefinition);

		/// <summary>
		/// Sets a real parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a real parameter. </param>
		/// <param name="inDefinition"> Real definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetRealPublishingDefinition(ElementId inElementId, SmartReal inDefinition);

		/// <summary>
		/// Gets a real parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a real parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		SmartReal GetRealPublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the integer value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		int GetIntegerValue(ElementId inElementId);

		/// <summary>
		/// Sets the integer value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetIntegerValue(ElementId inElementId, int inValue);

		/// <summary>
		/// Creates an integer parameter on a document with an integer value.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inValue"> Integer value of the parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		ElementId CreateIntegerParameter(DocumentId inDocumentId, int inValue);

		/// <summary>
		/// Publishes an integer.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inDescription"> Integer description. </param>
		/// <param name="inDefinition"> Integer definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		ElementId PublishInteger(DocumentId inDocumentId, string inDescription, SmartInteger inDefinition);

		/// <summary>
		/// Sets an integer parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of an integer parameter. </param>
		/// <param name="inDefinition"> Integer definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetIntegerPublishingDefinition(ElementId inElementId, SmartInteger inDefinition);

		/// <summary>
		/// Gets an integer parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of an integer parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		SmartInteger GetIntegerPublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the boolean value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		bool GetBooleanValue(ElementId inElementId);

		/// <summary>
		/// Sets the boolean value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetBooleanValue(ElementId inElementId, bool inValue);

		/// <summary>
		/// Creates a boolean parameter on a document with a boolean value.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inValue"> Boolean value of the parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		ElementId CreateBooleanParameter(DocumentId inDocumentId, bool inValue);

		/// <summary>
		/// Publishes a boolean.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inDescription"> Boolean description. </param>
		/// <param name="inDefinition"> Boolean definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		ElementId PublishBoolean(DocumentId inDocumentId, string inDescription, SmartBoolean inDefinition);

		/// <summary>
		/// Sets a boolean parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a boolean parameter. </param>
		/// <param name="inDefinition"> Boolean definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetBooleanPublishingDefinition(ElementId inElementId, SmartBoolean inDefinition);

		/// <summary>
		/// Gets a boolean parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a boolean parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		SmartBoolean GetBooleanPublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Determines if a text parameter is localized.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		bool IsTextLocalized(ElementId inElementId);

		/// <summary>
		/// Determines if a text parameter is parameterized.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 200)]
		bool IsTextParameterized(ElementId inElementId);

		/// <summary>
		/// Gets the text value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		string GetTextValue(ElementId inElementId);

		/// <summary>
		/// Gets the localized text value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		string GetTextLocalizedValue(ElementId inElementId);

		/// <summary>
		/// Gets the parameterized text value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 200)]
		string GetTextParameterizedValue(ElementId inElementId);

		/// <summary>
		/// Sets the text value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetTextValue(ElementId inElementId, string inValue);

		/// <summary>
		/// Sets the parameterized text value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 200)]
		void SetTextParameterizedValue(ElementId inElementId, string inValue);

		/// <summary>
		/// Creates a text parameter on a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inValue"> The text value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		ElementId CreateTextParameter(DocumentId inDocumentId, string inValue);

		/// <summary>
		/// Creates a smart text parameter on a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inSmartText"> The smart text definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		ElementId CreateSmartTextParameter(DocumentId inDocumentId, SmartText inSmartText);

		/// <summary>
		/// Sets the smart text parameter creation.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inSmartText"> The smart text definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void SetSmartTextParameterCreation(ElementId inElementId, SmartText inSmartText);

		/// <summary>
		/// Gets the smart text parameter creation definition.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="outSmartText"> The smart text definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void GetSmartTextParameterCreation(ElementId inElementId, out SmartText outSmartText);

		/// <summary>
		/// Publishes a text.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inDescription"> Text description. </param>
		/// <param name="inDefinition"> Text definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		ElementId PublishText(DocumentId inDocumentId, string inDescription, SmartText inDefinition);

		/// <summary>
		/// Sets a text parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a text parameter. </param>
		/// <param name="inDefinition"> Text definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetTextPublishingDefinition(ElementId inElementId, SmartText inDefinition);

		/// <summary>
		/// Gets a text parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a text parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		SmartText GetTextPublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the date and time value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		DateTime GetDateTimeValue(ElementId inElementId);

		/// <summary>
		/// Sets the date and time value of a parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetDateTimeValue(ElementId inElementId, DateTime inValue);

		/// <summary>
		/// Creates a date and time parameter on a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inValue"> The time value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		ElementId CreateDateTimeParameter(DocumentId inDocumentId, DateTime inValue);

		/// <summary>
		/// Gets the family of a family value parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		DocumentId GetFamilyValue(ElementId inElementId);

		/// <summary>
		/// Sets the family of a family value parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetFamilyValue(ElementId inElementId, DocumentId inValue);

		/// <summary>
		/// Gets the code value of a code parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		string GetCodeValue(ElementId inElementId);

		/// <summary>
		/// Gets the family of a code parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		DocumentId GetCodeFamily(ElementId inElementId);

		/// <summary>
		/// Sets the code value of a code parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetCodeValue(ElementId inElementId, string inValue);

		/// <summary>
		/// Gets the enumeration value of an enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		int GetEnumerationValue(ElementId inElementId);

		/// <summary>
		/// Gets the enumeration text of an enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		string GetEnumerationText(ElementId inElementId);

		/// <summary>
		/// Gets the enumeration definition of an enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		Guid GetEnumerationDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the enumeration definitions (Guids and Names) of an enumeration parameter.
		/// </summary>
		/// <param name="outGuids"> The associated guids. </param>
		/// <param name="outNames"> The associated names. </param>
		/// <remarks> Both lists follow the same order. </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void GetEnumerationDefinitions(out List<Guid> outGuids, out List<string> outNames);

		/// <summary>
		/// Gets the enumeration values (and text) of an enumeration parameter.
		/// </summary>
		/// <param name="inGuid"> The enumeration definition Guid. </param>
		/// <param name="outValues"> The values. </param>
		/// <param name="outTexts"> The associated texts. </param>
		/// <remarks> Both lists follow the same order. </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void GetEnumerationValues(Guid inGuid, out List<int> outValues, out List<string> outTexts);

		/// <summary>
		/// Sets the enumeration value of an enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetEnumerationValue(ElementId inElementId, int inValue);

		/// <summary>
		/// Publishes an enumeration.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inDescription"> Enumeration description. </param>
		/// <param name="inDefinition"> Enumeration definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		ElementId PublishEnumeration(DocumentId inDocumentId, string inDescription, SmartEnumeration inDefinition);

		/// <summary>
		/// Sets a enumeration parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a enumeration parameter. </param>
		/// <param name="inDefinition"> Enumeration definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetEnumerationPublishingDefinition(ElementId inElementId, SmartEnumeration inDefinition);

		/// <summary>
		/// Gets an enumeration parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of an enumeration parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		SmartEnumeration GetEnumerationPublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the user enumeration value of a user enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		int GetUserEnumerationValue(ElementId inElementId);

		/// <summary>
		/// Gets the user enumeration text of a user enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		string GetUserEnumerationText(ElementId inElementId);

		/// <summary>
		/// Gets the user enumeration definition of a user enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		DocumentId GetUserEnumerationDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the user enumeration values (and text) of an enumeration parameter.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="outValues"> The values. </param>
		/// <param name="outTexts"> The associated texts. </param>
		/// <remarks> Both lists follow the same order. </remarks>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void GetUserEnumerationValues(DocumentId inDocumentId, out List<int> outValues, out List<string> outTexts);

		/// <summary>
		/// Sets the userEnumeration values.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inValues"> The values. </param>
		/// <param name="inTexts"> The associated texts. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 10)]
		void SetUserEnumerationValues(DocumentId inDocumentId, List<int> inValues, List<string> inTexts);

		/// <summary>
		/// Sets the user enumeration value of a user enumeration parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		/// <param name="inValue"> Value to set. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		void SetUserEnumerationValue(ElementId inElementId, int inValue);

		/// <summary>
		/// Publishes a userEnumeration.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inDescription"> UserEnumeration description. </param>
		/// <param name="inDefinition"> UserEnumeration definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		ElementId PublishUserEnumeration(DocumentId inDocumentId, string inDescription, SmartUserEnumeration inDefinition);

		/// <summary>
		/// Sets a userEnumeration parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of a userEnumeration parameter. </param>
		/// <param name="inDefinition"> UserEnumeration definition. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		void SetUserEnumerationPublishingDefinition(ElementId inElementId, SmartUserEnumeration inDefinition);

		/// <summary>
		/// Gets an userEnumeration parameter publishing definition.
		/// </summary>
		/// <param name="inElementId"> Element id of an userEnumeration parameter. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8)]
		SmartUserEnumeration GetUserEnumerationPublishingDefinition(ElementId inElementId);

		/// <summary>
		/// Gets the major revision parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetMajorRevisionParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the minor revision parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetMinorRevisionParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the name parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetNameParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the description parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetDescriptionParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the comment parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetCommentParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the PartNumber parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetPartNumberParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the code parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetCodeParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the creation date parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetCreationDateParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the modification date parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetModificationDateParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the manufacturer parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetManufacturerParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the manufacturer part number parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetManufacturerPartNumberParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the complementary part number parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetComplementaryPartNumberParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the standard parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 100)]
		ElementId GetStandardParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the author parameter of a document.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId GetAuthorParameter(DocumentId inDocumentId);

		/// <summary>
		/// Gets the userProperty definition of a user property parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		DocumentId GetUserPropertyDefinition(ElementId inElementId);

		/// <summary>
		/// Searches a user property parameter in a document given a user property document id.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inUserPropertyDocumentId"> User property document ID </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId SearchUserPropertyParameter(DocumentId inDocumentId, DocumentId inUserPropertyDocumentId);

		/// <summary>
		/// Creates a user property parameter given a user property document ID.
		/// </summary>
		/// <param name="inDocumentId"> Document ID. </param>
		/// <param name="inUserPropertyDocumentId"> User property document ID. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 6)]
		ElementId CreateUserPropertyParameter(DocumentId inDocumentId, DocumentId inUserPropertyDocumentId);

		/// <summary>
		/// Gets how is performed the type relay of the parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 120)]
		ParameterRelayType GetRelayType(ElementId inElementId);

		/// <summary>
		/// Gets the relayed parameter.
		/// </summary>
		/// <param name="inElementId"> Parameter id. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 120)]
		ElementId GetRelayedParameter(ElementId inElementId);

		/// <summary>
		/// Sets the parameter to relay to.
		/// </summary>
		/// <param name="inElementId"> Parameter id that will be relayed. </param>
		/// <param name="inRelayedId"> Parameter id to relay to. </param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 303, 120)]
		void SetRelayedParameter(ElementId inElementId, ElementId inRelayedId);
	}
}
