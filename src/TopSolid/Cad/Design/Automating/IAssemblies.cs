using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Implemented by Assemblies service.
	/// This service can be used to manage assemblies in designs (inclusions, occurrences...).
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public interface IAssemblies
	{
		/// <summary>
		/// Returns True if the specified document is an Assembly, and False otherwise.
		/// </summary>
		/// <param name="inDocumentId">A document identifier.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsAssembly(DocumentId inDocumentId);

		/// <summary>
		/// Gets the part occurrences of the specified assembly.
		/// </summary>
		/// <param name="inDocumentId">The assembly.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetParts(DocumentId inDocumentId);

		/// <summary>
		/// Gets the document that the specified occurrence includes.
		/// </summary>
		/// <param name="inOccurrenceId">The occurrence.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		DocumentId GetOccurrenceDefinition(ElementId inOccurrenceId);

		/// <summary>
		/// Makes the specified occurrence inherit the specified functions of its definition.
		/// </summary>
		/// <param name="inOccurrenceId">The occurrence.</param>
		/// <param name="inFunctionIds">The functions of the definition document.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void InheritOccurrenceFunctions(ElementId inOccurrenceId, List<ElementId> inFunctionIds);

		/// <summary>
		/// Includes the specified definition document into the specified assembly, placed by the
		/// specified transform, and returns the new occurrence.
		/// </summary>
		/// <param name="inAssemblyDocumentId">The assembly.</param>
		/// <param name="inParentId">The parent occurrence, or empty for the assembly itself.</param>
		/// <param name="inOccurrenceName">The name of the occurrence.</param>
		/// <param name="inDefinitionDocumentId">The included document.</param>
		/// <param name="inParameterIds">Driving parameters; the project passes null.</param>
		/// <param name="inParameterValues">Their values; the project passes null.</param>
		/// <param name="inConstraintIds">Positioning constraints; the project passes null.</param>
		/// <param name="inIsFixed">Whether the occurrence is fixed.</param>
		/// <param name="inFrameId">The frame of the occurrence, or empty.</param>
		/// <param name="inTargetFrameId">The frame of the assembly, or empty.</param>
		/// <param name="inInheritsPublishings">Whether publishings are inherited.</param>
		/// <param name="inInheritsFunctions">Whether functions are inherited.</param>
		/// <param name="inInheritsParameters">Whether parameters are inherited.</param>
		/// <param name="inIsVisible">Whether the occurrence is visible.</param>
		/// <param name="inTransform">The placement of the occurrence.</param>
		/// <param name="inIsPositioned">Whether the transform positions the occurrence.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		ElementId CreateInclusion(DocumentId inAssemblyDocumentId, ElementId inParentId, string inOccurrenceName,
			DocumentId inDefinitionDocumentId, List<ElementId> inParameterIds, List<SmartObject> inParameterValues,
			List<ElementId> inConstraintIds, bool inIsFixed, ElementId inFrameId, ElementId inTargetFrameId,
			bool inInheritsPublishings, bool inInheritsFunctions, bool inInheritsParameters, bool inIsVisible,
			Transform3D inTransform, bool inIsPositioned);
	}
}
