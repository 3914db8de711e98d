using System.Collections.Generic;
using System.Runtime.InteropServices;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// Allows to retrieve and set the parameters of elements in the API of a client.
	/// </summary>
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IAutomationParametersProvider
	{
		/// <summary>
		/// Gets a parameter of an element given its name.
		/// </summary>
		/// <param name="inElementId">The Id of element.</param>
		/// <param name="inName">The name of a parameter.</param>
		/// <returns>Id of the parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		ParameterId GetParameter(ElementExId inElementId, string inName);

		/// <summary>
		/// Gets all the parameters of an element.
		/// </summary>
		/// <param name="inElementId">The Id of element.</param>
		/// <returns>List of Id of a parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ParameterId> GetParameters(ElementExId inElementId);

		/// <summary>
		/// Gets the parameter name in English.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>Name of parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetName(ParameterId inParameterId);

		/// <summary>
		/// Gets the full name of a parameter and its containing structures in english.
		/// </summary>
		/// <param name="inParameterId">Id of the parameter.</param>
		/// <returns>Full name of given parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetFullName(ParameterId inParameterId);

		/// <summary>
		/// Gets the parameter name in current language.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>Localized name of given parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetLocalizedName(ParameterId inParameterId);

		/// <summary>
		/// Gives a string value of ParameterId value according to ParameterId type.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>String representation of given parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		string ToStringValue(ParameterId inParameterId);

		/// <summary>
		/// Gives a string value independent of the current language of ParameterId value according to
		/// ParameterId type.
		/// Use this function to set parameter.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>String representation of given parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		string ToInvariantStringValue(ParameterId inParameterId);

		/// <summary>
		/// Gets the type of a parameter.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>Type of the given parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		ParameterType GetType(ParameterId inParameterId);

		/// <summary>
		/// Gets the parameter's enumeration value names.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <param name="inLocalized">Localization of the value names.</param>
		/// <returns>List of value names.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<string> GetParameterEnumValueNames(ParameterId inParameterId, bool inLocalized);

		/// <summary>
		/// Gets the parameter's enumeration type name.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>Enum name.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetEnumTypeName(ParameterId inParameterId);

		/// <summary>
		/// Gets whether the parameter is read only.
		/// </summary>
		/// <param name="inParameterId">The Id of a parameter.</param>
		/// <returns>If parameter is read only.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsReadOnly(ParameterId inParameterId);

		/// <summary>
		/// Gets a parameter value in a string.
		/// </summary>
		/// <param name="inElementId">The Id of a parameter.</param>
		/// <param name="inName">The name of a parameter.</param>
		/// <returns>Value of the given parameter.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		object GetValue(ElementExId inElementId, string inName);

		/// <summary>
		/// Gets the value-bound value of a parameter as a double.
		/// </summary>
		/// <param name="inElementId">The Id of element to get value.</param>
		/// <param name="inName">The name of a parameter.</param>
		/// <returns>The bound value given a parameter Id.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		double GetValueBoundValue(ElementExId inElementId, string inName);

		/// <summary>
		/// Gets the value bound element of a parameter.
		/// </summary>
		/// <param name="inElementId">The id of element to get value.</param>
		/// <param name="inName">The name of a parameter.</param>
		/// <returns>The bound element id given an element Id.</returns>
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetValueBoundElement(ElementExId inElementId, string inName);
	}
}
