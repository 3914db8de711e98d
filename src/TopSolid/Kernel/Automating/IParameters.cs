using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// This interface provides API to modify parameters.
    /// </summary>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    [ServiceContract]
    public interface IParameters
    {
        #region General

        /// <summary>
        /// Gets the element identifiers of the parameters (excluding folders) defined in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        List<ElementId> GetParameters(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the parameters folder.
        /// </summary>
        [AvailableSinceVersion(7, 10, 0, 0)]
        [OperationContract]
        ElementId GetParametersFolder(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the system parameters folder.
        /// </summary>
        [AvailableSinceVersion(7, 10, 0, 0)]
        [OperationContract]
        ElementId GetSystemParametersFolder(DocumentId inDocumentId);

        /// <summary>
        /// Gets the parameter type of a value.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ParameterType GetParameterType(ElementId inElementId);

        /// <summary>
        /// Indicates whether a parameter has a value or not.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        bool HasValue(ElementId inElementId);

        /// <summary>
        /// Clears a value of a parameter that does not have formula.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void ClearValue(ElementId inElementId);

        #endregion

        #region Real

        #region Value

        /// <summary>
        /// Gets a real value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        double GetRealValue(ElementId inElementId);

        /// <summary>
        /// Sets a real value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetRealValue(ElementId inElementId, double inValue);

        #endregion

        #region Unit

        /// <summary>
        /// Gets the real value unit given the value element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void GetRealUnit(ElementId inElementId, out UnitType outUnitType, out string outUnitSymbol);

        /// <summary>
        /// Sets a real value unit given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetRealUnit(ElementId inElementId, UnitType inUnitType, string inUnitSymbol);

        #endregion

        #region Creation

        /// <summary>
        /// Creates a real parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId CreateRealParameter(DocumentId inDocumentId, UnitType inUnitType, double inValue);

        /// <summary>
        /// Creates a smart real parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId CreateSmartRealParameter(DocumentId inDocumentId, SmartReal inSmartReal);

        /// <summary>
        /// Sets the settings of real parameter creation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetSmartRealParameterCreation(ElementId inElementId, SmartReal inSmartReal);

        /// <summary>
        /// Gets the settings of real parameter creation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void GetSmartRealParameterCreation(ElementId inElementId, out SmartReal outSmartReal);

        /// <summary>
        /// Sets whether if should adopt a unit origin in real parameter creation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetSmartRealParameterCreationUnitAuto(ElementId inElementId, bool inIsUnitAuto);

        /// <summary>
        /// Gets whether if should adopt a unit origin in real parameter creation.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        bool IsSmartRealParameterCreationUnitAuto(ElementId inElementId);

        /// <summary>
        /// Creates a published real in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId PublishReal(DocumentId inDocumentId, string inDescription, SmartReal inDefinition);

        /// <summary>
        /// Sets the publishing definition of a real parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetRealPublishingDefinition(ElementId inElementId, SmartReal inDefinition);

        /// <summary>
        /// Gets the publishing definition of a real parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        SmartReal GetRealPublishingDefinition(ElementId inElementId);

        #endregion

        #endregion

        #region Integer

        #region Value

        /// <summary>
        /// Gets a integer value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        int GetIntegerValue(ElementId inElementId);

        /// <summary>
        /// Sets a integer value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetIntegerValue(ElementId inElementId, int inValue);

        #endregion

        #region Creation

        /// <summary>
        /// Creates a integer parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 301, 040)]
        [OperationContract]
        ElementId CreateIntegerParameter(DocumentId inDocumentId, int inValue);

        /// <summary>
        /// Creates a published integer in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId PublishInteger(DocumentId inDocumentId, string inDescription, SmartInteger inDefinition);

        /// <summary>
        /// Sets the publishing definition of an integer parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetIntegerPublishingDefinition(ElementId inElementId, SmartInteger inDefinition);

        /// <summary>
        /// Gets the publishing definition of an integer parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        SmartInteger GetIntegerPublishingDefinition(ElementId inElementId);

        #endregion

        #endregion

        #region Boolean

        #region Value

        /// <summary>
        /// Gets a boolean value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        bool GetBooleanValue(ElementId inElementId);

        /// <summary>
        /// Sets a boolean value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetBooleanValue(ElementId inElementId, bool inValue);

        #endregion

        #region Creation

        /// <summary>
        /// Creates a boolean parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 301, 040)]
        [OperationContract]
        ElementId CreateBooleanParameter(DocumentId inDocumentId, bool inValue);

        /// <summary>
        /// Creates a published boolean in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId PublishBoolean(DocumentId inDocumentId, string inDescription, SmartBoolean inDefinition);

        /// <summary>
        /// Sets the publishing definition of a boolean parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetBooleanPublishingDefinition(ElementId inElementId, SmartBoolean inDefinition);

        /// <summary>
        /// Gets the publishing definition of a boolean parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        SmartBoolean GetBooleanPublishingDefinition(ElementId inElementId);

        #endregion

        #endregion

        #region Text

        #region Value

        /// <summary>
        /// Indicates whether a text value is localized or not given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        bool IsTextLocalized(ElementId inElementId);

        /// <summary>
        /// Indicates whether a text value is parameterized or not given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 7, 201, 200)]
        [OperationContract]
        bool IsTextParameterized(ElementId inElementId);

        /// <summary>
        /// Gets a text value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        string GetTextValue(ElementId inElementId);

       /// <summary>
        /// Gets a text localized value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        string GetTextLocalizedValue(ElementId inElementId);

        /// <summary>
        /// Gets a text parameterized value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 7, 201, 200)]
        [OperationContract]
        string GetTextParameterizedValue(ElementId inElementId);

        /// <summary>
        /// Sets a text value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetTextValue(ElementId inElementId, string inValue);

        /// <summary>
        /// Sets a text parameterized value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 7, 201, 200)]
        [OperationContract]
        void SetTextParameterizedValue(ElementId inElementId, string inValue);

        #endregion

        #region Creation

        /// <summary>
        /// Creates a text parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 301, 040)]
        [OperationContract]
        ElementId CreateTextParameter(DocumentId inDocumentId, string inValue);

        /// <summary>
        /// Creates a smart text parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 10, 0, 0)]
        [OperationContract]
        ElementId CreateSmartTextParameter(DocumentId inDocumentId, SmartText inSmartText);

        /// <summary>
        /// Sets the settings of text parameter creation.
        /// </summary>
        [AvailableSinceVersion(7, 10, 0, 0)]
        [OperationContract]
        void SetSmartTextParameterCreation(ElementId inElementId, SmartText inSmartText);

        /// <summary>
        /// Gets the settings of text parameter creation.
        /// </summary>
        [AvailableSinceVersion(7, 10, 0, 0)]
        [OperationContract]
        void GetSmartTextParameterCreation(ElementId inElementId, out SmartText outSmartText);

        /// <summary>
        /// Creates a published text in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId PublishText(DocumentId inDocumentId, string inDescription, SmartText inDefinition);

        /// <summary>
        /// Sets the publishing definition of a text parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetTextPublishingDefinition(ElementId inElementId, SmartText inDefinition);

        /// <summary>
        /// Gets the publishing definition of a text parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        SmartText GetTextPublishingDefinition(ElementId inElementId);

        #endregion

        #endregion

        #region DateTime

        #region Value

        /// <summary>
        /// Gets a DateTime value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        DateTime GetDateTimeValue(ElementId inElementId);

        /// <summary>
        /// Sets a DateTime value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetDateTimeValue(ElementId inElementId, DateTime inValue);

        #endregion

        #region Creation

        /// <summary>
        /// Creates a DateTime parameter in a document.
        /// </summary>
        [AvailableSinceVersion(7, 6, 301, 040)]
        [OperationContract]
        ElementId CreateDateTimeParameter(DocumentId inDocumentId, DateTime inValue);

        #endregion

        #endregion

        #region Code

        #region Value

        /// <summary>
        /// Gets the family of a code value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        DocumentId GetFamilyValue(ElementId inElementId);

        /// <summary>
        /// Sets the family of a code value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetFamilyValue(ElementId inElementId, DocumentId inValue);

        /// <summary>
        /// Gets the text of a code value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        string GetCodeValue(ElementId inElementId);

        /// <summary>
        /// Gets the family of a code parameter.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        DocumentId GetCodeFamily(ElementId inElementId);

        /// <summary>
        /// Sets the family text of a code value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetCodeValue(ElementId inElementId, string inValue);

        #endregion

        #endregion

        #region Enumeration

        #region Value

        /// <summary>
        /// Gets an enumeration value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        int GetEnumerationValue(ElementId inElementId);

        /// <summary>
        /// Gets an enumeration text value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        string GetEnumerationText(ElementId inElementId);

        /// <summary>
        /// Gets the definition of an enumeration value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        Guid GetEnumerationDefinition(ElementId inElementId);

        /// <summary>
        /// Gets enumeration definitions.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void GetEnumerationDefinitions(out List<Guid> outGuids, out List<string> outNames);

        /// <summary>
        /// Gets the enumeration values and texts corresponding to given definition.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void GetEnumerationValues(Guid inGuid, out List<int> outValues, out List<string> outTexts);

        /// <summary>
        /// Sets an enumeration value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetEnumerationValue(ElementId inElementId, int inValue);

        /// <summary>
        /// Creates a published enumeration in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId PublishEnumeration(DocumentId inDocumentId, string inDescription, SmartEnumeration inDefinition);

        /// <summary>
        /// Sets the publishing definition of a enumeration parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetEnumerationPublishingDefinition(ElementId inElementId, SmartEnumeration inDefinition);

        /// <summary>
        /// Gets the publishing definition of a enumeration parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        SmartEnumeration GetEnumerationPublishingDefinition(ElementId inElementId);

        #endregion

        #endregion

        #region User enumeration

        #region Value

        /// <summary>
        /// Gets a user enumeration value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        int GetUserEnumerationValue(ElementId inElementId);

        /// <summary>
        /// Gets a user enumeration text value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        string GetUserEnumerationText(ElementId inElementId);

        /// <summary>
        /// Gets the definition of a user enumeration given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        DocumentId GetUserEnumerationDefinition(ElementId inElementId);

        /// <summary>
        /// Gets user enumeration definitions.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void GetUserEnumerationValues(DocumentId inDocumentId, out List<int> outValues, out List<string> outTexts);

        /// <summary>
        /// Sets user enumeration definitions.
        /// </summary>
        [AvailableSinceVersion(7, 10, 0, 0)]
        [OperationContract]
        void SetUserEnumerationValues(DocumentId inDocumentId, List<int> inValues, List<string> inTexts);

        /// <summary>
        /// Sets a user enumeration value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        void SetUserEnumerationValue(ElementId inElementId, int inValue);

        /// <summary>
        /// Creates a published user enumeration in a document.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        ElementId PublishUserEnumeration(DocumentId inDocumentId, string inDescription, SmartUserEnumeration inDefinition);

        /// <summary>
        /// Sets the publishing definition of a user enumeration parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        void SetUserEnumerationPublishingDefinition(ElementId inElementId, SmartUserEnumeration inDefinition);

        /// <summary>
        /// Gets the publishing definition of a user enumeration parameter.
        /// </summary>
        [AvailableSinceVersion(7, 8, 0, 0)]
        [OperationContract]
        SmartUserEnumeration GetUserEnumerationPublishingDefinition(ElementId inElementId);

        #endregion

        #endregion

        #region Properties parameters

        /// <summary>
        /// Gets the element identifier of the Major Revision document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetMajorRevisionParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Minor Revision document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetMinorRevisionParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Name document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetNameParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Description document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetDescriptionParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Comment document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetCommentParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Part Number document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetPartNumberParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Code document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetCodeParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Creation Date document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetCreationDateParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Modification Date document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetModificationDateParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Manufacturer document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetManufacturerParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Manufacturer Part Number document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetManufacturerPartNumberParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Complementary Part Number document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetComplementaryPartNumberParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Standard document property.
        /// </summary>
        [AvailableSinceVersion(7, 7, 201, 100)]
        [OperationContract]
        ElementId GetStandardParameter(DocumentId inDocumentId);

        /// <summary>
        /// Gets the element identifier of the Author document property.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId GetAuthorParameter(DocumentId inDocumentId);

        #endregion

        #region User properties parameters

        /// <summary>
        /// Gets the definition of a user property value given its element identifier.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        DocumentId GetUserPropertyDefinition(ElementId inElementId);

        /// <summary>
        /// Searches the element identifier of a user property parameter.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId SearchUserPropertyParameter(DocumentId inDocumentId, DocumentId inUserPropertyDocumentId);

        /// <summary>
        /// Creates a user property parameter.
        /// </summary>
        [AvailableSinceVersion(7, 6, 0, 0)]
        [OperationContract]
        ElementId CreateUserPropertyParameter(DocumentId inDocumentId, DocumentId inUserPropertyDocumentId);

        #endregion

        #region Relay parameters

        /// <summary>
        /// Returns the relay type of a parameter
        /// </summary>
        [AvailableSinceVersion(7, 8, 303, 120)]
        [OperationContract]
        ParameterRelayType GetRelayType(ElementId inElementId);

        /// <summary>
        /// Returns the relayed parameter of a relay parameter
        /// </summary>
        [AvailableSinceVersion(7, 8, 303, 120)]
        [OperationContract]
        ElementId GetRelayedParameter(ElementId inElementId);

        /// <summary>
        /// Sets the relayed parameter of a relay parameter
        /// </summary>
        [AvailableSinceVersion(7, 8, 303, 120)]
        [OperationContract]
        void SetRelayedParameter(ElementId inElementId, ElementId inRelayedId);

        #endregion
    }
}
