using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid
{
    namespace Kernel
    {
        namespace Automating
        {

            /// <summary>
            /// The base interface implemented by all the elements that can be accessed using TopSolid automation.
            /// </summary>
            [AvailableSinceVersion(7, 6, 0, 0)]
            [ServiceContract]
            [ComVisible(true)]
            public interface IElements
            {
                /// <summary>
                /// Indicates whether the element exists.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                bool Exists(ElementId inElementId);

                /// <summary>
                /// All the elements of a given document.
                /// </summary>
                /// <param name="inDocumentId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                List<ElementId> GetElements(DocumentId inDocumentId);

                /// <summary>
                /// Indicates whether the element has a name.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                bool HasName(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element has a unique name.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool HasUniqueName(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element has a system name.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool HasSystemName(ElementId inElementId);

                /// <summary>
                /// The name of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                string GetName(ElementId inElementId);

                /// <summary>
                /// The friendly name of an element. This name is the name of the element as long as this name is not a system one. If the name is a system one, the name of the element type provided by the kernel is used.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                string GetFriendlyName(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element is renamable.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsRenamable(ElementId inElementId);

                /// <summary>
                /// Changes the name of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inName"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                void SetName(ElementId inElementId, string inName);

                /// <summary>
                /// Indicates whether the element is deletable.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                bool IsDeletable(ElementId inElementId);

                /// <summary>
                /// Deletes an element.
                /// </summary>
                /// <param name="inElementId"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void Delete(ElementId inElementId);

                /// <summary>
                /// Deletes several elements at once. Warning: the owner is deleted before its constituents.
                /// </summary>
                /// <param name="inElementIds"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void DeleteSeveral(List<ElementId> inElementIds);

                /// <summary>
                /// Indicates whether the element is modifiable.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsModifiable(ElementId inElementId);

                /// <summary>
                /// The element of a document whose name is given.
                /// </summary>
                /// <param name="inDocument"></param>
                /// <param name="inName"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId SearchByName(DocumentId inDocument, string inName);

                /// <summary>
                /// The guid of the element type.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                Guid GetTypeGuid(ElementId inElementId);

                /// <summary>
                /// The full name of the element type.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                string GetTypeFullName(ElementId inElementId);

                /// <summary>
                /// The owner of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetOwner(ElementId inElementId);

                /// <summary>
                /// All the constituents of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                List<ElementId> GetConstituents(ElementId inElementId);

                /// <summary>
                /// Indicate the parent of a constituent.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                ElementId GetParent(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element has a description.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool HasDescription(ElementId inElementId);

                /// <summary>
                /// The description of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                string GetDescription(ElementId inElementId);

                /// <summary>
                /// Changes the description of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inDescription"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetDescription(ElementId inElementId, string inDescription);

                /// <summary>
                /// Indicates whether the element has a comment.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool HasComment(ElementId inElementId);

                /// <summary>
                /// The comment of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                string GetComment(ElementId inElementId);

                /// <summary>
                /// Changes the comment of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inComment"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                void SetComment(ElementId inElementId, string inComment);

                /// <summary>
                /// Indicates whether the element is visible.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsVisible(ElementId inElementId);

                /// <summary>
                /// Hides an element.
                /// </summary>
                /// <param name="inElementId"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                void Hide(ElementId inElementId);

                /// <summary>
                /// Shows an element.
                /// </summary>
                /// <param name="inElementId"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void Show(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element has a color.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool HasColor(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element has a modifiable color.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsColorModifiable(ElementId inElementId);

                /// <summary>
                /// The color of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                Color GetColor(ElementId inElementId);

                /// <summary>
                /// Changes the color of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inColor"></param>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                void SetColor(ElementId inElementId, Color inColor);

                /// <summary>
                /// Indicates whether the element has a transparency.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool HasTransparency(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element has a modifiable transparency.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsTransparencyModifiable(ElementId inElementId);

                /// <summary>
                /// The transparency of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                double GetTransparency(ElementId inElementId);

                /// <summary>
                /// Changes the transparency of an element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inTransparency"></param>
                [AvailableSinceVersion(7, 6, 0, 0)]
                [OperationContract]
                void SetTransparency(ElementId inElementId, double inTransparency);

                /// <summary>
                /// Indicates whether the element is invalid.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsInvalid(ElementId inElementId);

                /// <summary>
                /// Indicates whether the element is alive.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 6, 0, 0)]
                bool IsAlive(ElementId inElementId);

                /// <summary>
                /// The names of all the properties of a given element.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 300, 60)]
                [OperationContract]
                List<string> GetProperties(ElementId inElementId);

                /// <summary>
                /// The name of the domain that owns a property, in the user langage.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                string GetPropertyLocalizedDomainName(ElementId inElementId, string inFullName);

                /// <summary>
                /// The name of a property, in the user language.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                string GetPropertyLocalizedName(ElementId inElementId, string inFullName);

                /// <summary>
                /// The type of a property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                PropertyType GetPropertyType(ElementId inElementId, string inFullName);

                /// <summary>
                /// The real (or float) value of a property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                double GetPropertyRealValue(ElementId inElementId, string inFullName);

                /// <summary>
                /// The unit (composed of a type and a symbol) of a real (or float) property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <param name="outUnitType"></param>
                /// <param name="outUnitSymbol"></param>
                [AvailableSinceVersion(7, 8, 300, 60)]
                [OperationContract]
                void GetPropertyRealUnit(ElementId inElementId, string inFullName, out UnitType outUnitType, out string outUnitSymbol);

                /// <summary>
                /// The integer value of a property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                int GetPropertyIntegerValue(ElementId inElementId, string inFullName);

                /// <summary>
                /// The boolean value of a property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                bool GetPropertyBooleanValue(ElementId inElementId, string inFullName);

                /// <summary>
                /// The text value of a property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [AvailableSinceVersion(7, 8, 300, 60)]
                [OperationContract]
                string GetPropertyTextValue(ElementId inElementId, string inFullName);

                /// <summary>
                /// The DateTime value of a property.
                /// </summary>
                /// <param name="inElementId"></param>
                /// <param name="inFullName"></param>
                /// <returns></returns>
                [OperationContract]
                [AvailableSinceVersion(7, 8, 300, 60)]
                System.DateTime GetPropertyDateTimeValue(ElementId inElementId, string inFullName);
            }
        }
    }
}
