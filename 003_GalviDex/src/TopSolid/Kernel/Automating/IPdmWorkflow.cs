using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Interface of the PDM workflow service.
	/// <para>The PDM service gives all classes related to workflow management (old one).</para>
	/// </summary>
	[ServiceContract, AvailableSinceVersion(7, 7, 201, 140)]
	// Visual Studio can reference TopSolid objects
	[ComVisible(true)]
	public interface IPdmWorkflow
	{
		/// <summary>
		/// Tests if a project has workflow.
		/// </summary>
		/// <param name="inProjectId">The project id.</param>
		/// <returns></returns>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		bool HasWorkflow(PdmObjectId inProjectId);

		/// <summary>
		/// Gets the possible actions for a document.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <param name="outActionIds">The returned action ids.</param>
		/// <param name="outActionNames">The returned action names.</param>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		void GetPossibleActions(PdmMajorRevisionId inMajorRevisionId, out List<PdmObjectId> outActionIds, out List<string> outActionNames);

		/// <summary>
		/// Starts an workflow action for a document.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision id.</param>
		/// <param name="inWorkflowActionId">The workflow action id.<para>The action should be allowed.</para></param>
		[OperationContract, AvailableSinceVersion(7, 7, 201, 140)]
		void StartAction(PdmMajorRevisionId inMajorRevisionId, PdmObjectId inWorkflowActionId);
	}
}
