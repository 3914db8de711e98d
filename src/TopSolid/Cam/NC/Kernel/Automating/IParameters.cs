using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

#pragma warning disable 618

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to retrieve and set the parameters of elements in the API.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IParameters
	{
		/// <summary>
		/// Gets all parameters of an element.
		/// </summary>
		/// <param name="inElementId">The id of element.</param>
		/// <returns>A list of parameter Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ParameterId> GetParameters(ElementExId inElementId);

		/// <summary>
		/// Get a specific parameter given an element and its name.
		/// </summary>
		/// <param name="inElementId">The id of element.</param>
		/// <param name="inName">The name of parameter, should be given in english / neutral language.</param>
		/// <returns>The parameter id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ParameterId GetParameter(ElementExId inElementId, string inName);

		/// <summary>
		/// Get the parameter name in english.
		/// </summary>
		/// <param name="inParameterId">The parameter id.</param>
		/// <returns>The name of parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetName(ParameterId inParameterId);

		/// <summary>
		/// Gets the parameter full name including containing structures in english.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get full name.</param>
		/// <returns>Full name of given parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetFullName(ParameterId inParameterId);

		/// <summary>
		/// Gets the parameter name in current language.
		/// </summary>
		/// <param name="inParameterId">Id of a member parameter to get localized name.</param>
		/// <returns>Localized name of given parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetLocalizedName(ParameterId inParameterId);

		/// <summary>
		/// Returns a string value of ParameterId value according to ParameterId type.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get string value.</param>
		/// <returns>String representation of the given parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string ToStringValue(ParameterId inParameterId);

		/// <summary>
		/// Returns a string value independent from the current language of ParameterId value according to
		/// ParameterId type.
		/// Use to set parameter.
		/// </summary>
		/// <param name="inParameterId">Id of a member parameter to get string value.</param>
		/// <returns>String representation of given parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string ToInvariantStringValue(ParameterId inParameterId);

		/// <summary>
		/// Gets a parameter type.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get value.</param>
		/// <returns>Type of the given parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ParameterType GetType(ParameterId inParameterId);

		/// <summary>
		/// Gets the parameter's enumeration value names.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get enum value names.</param>
		/// <param name="inLocalized">Localization of the value names.</param>
		/// <returns>List of value names.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<string> GetParameterEnumValueNames(ParameterId inParameterId, bool inLocalized);

		/// <summary>
		/// Gets the parameter's enumeration type name.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get enum value names.</param>
		/// <returns>Enum name.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetEnumTypeName(ParameterId inParameterId);

		/// <summary>
		/// Gets the enumeration value names of the type corresponding to the name in parameter.
		/// </summary>
		/// <param name="inEnumTypeName">The name of the enumeration in the properties of the ITopSolidParameterEnum class.</param>
		/// <param name="inLocalized">Localization of the value names.</param>
		///  <returns>List of value names.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<string> GetEnumValueNames(string inEnumTypeName, bool inLocalized);

		/// <summary>
		/// Indicates whether the parameter is readonly.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get localized name.</param>
		/// <returns>If the parameter is read only.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsReadOnly(ParameterId inParameterId);

		/// <summary>
		/// Gets a parameter value in string format.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to get value.</param>
		/// <returns>Value of the given parameter.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartObject GetValue(ParameterId inParameterId);

		/// <summary>
		/// Gets the value bound value of the parameter as a double.
		/// </summary>
		/// <param name="inParameterId">Id of a member parameter to get value.</param>
		/// <returns>The bound value given a parameter Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartReal GetValueBoundValue(ParameterId inParameterId);

		/// <summary>
		/// Gets the value bound element of the parameter.
		/// </summary>
		/// <param name="inParameterId">Id of a member parameter to get value.</param>
		/// <returns>The bound element id given a parameter Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetValueBoundElement(ParameterId inParameterId);

		/// <summary>
		/// Gets member parameter value of Element in string format.
		/// </summary>
		/// <param name="inElementId">Id of element to get member parameter value.</param>
		/// <param name="inName">The name of member parameter to get value.</param>
		/// <returns>Value of member parameter of element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartObject GetNamedValue(ElementExId inElementId, string inName);

		/// <summary>
		/// Gets a value bound value of element as a double.
		/// </summary>
		/// <param name="inElementId">Id of element to get member parameter value.</param>
		/// <param name="inName">The name of member parameter to get value.</param>
		/// <returns>The bound value given an element Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		SmartReal GetNamedValueBoundValue(ElementExId inElementId, string inName);

		/// <summary>
		/// Gets a value bound value of element as a double.
		/// </summary>
		/// <param name="inElementId">Id of element to get member parameter value.</param>
		/// <param name="inName">The name of member parameter to get value.</param>
		/// <returns>The bound element id given an element Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetNamedValueBoundElement(ElementExId inElementId, string inName);

		/// <summary>
		/// Sets member parameter value of Element in string format.
		/// </summary>
		/// <param name="inParameterId">Id of member parameter to set value.</param>
		/// <param name="inValue">Value of member parameter to set.</param>
		/// <returns>True if value has been set successfully, false otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool SetValue(ParameterId inParameterId, SmartObject inValue);

		/// <summary>
		/// Sets member parameter value of Element in string format.
		/// </summary>
		/// <param name="inElementId">Id of element to set member parameter value.</param>
		/// <param name="inName">The name of member parameter to set value.</param>
		/// <param name="inValue">Value of member parameter to set.</param>
		/// <returns>True if value has been set successfully, false otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool SetNamedValue(ElementExId inElementId, string inName, SmartObject inValue);
	}
}
