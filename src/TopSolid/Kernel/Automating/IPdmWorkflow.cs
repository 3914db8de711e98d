using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This interface defines services to access document workflow of TopSolid'Pdm.
	/// </summary>
	[ServiceContract]
	[ComVisible(true)]
	[AvailableSinceVersion(7, 7, 201, 140)]
	public interface IPdmWorkflow
	{
		/// <summary>
		/// Determines whether the project designated by <paramref name="inProjectId"/> has a document workflow.
		/// </summary>
		/// <param name="inProjectId">The object identifier of the project.</param>
		/// <returns><c>true</c> if the project designated by <paramref name="inProjectId"/> has a document workflow, <c>false</c> otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		bool HasWorkflow(PdmObjectId inProjectId);

		/// <summary>
		/// Gets the actions of the document workflow for major revision designated by <paramref name="inMajorRevisionId"/>.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier.</param>
		/// <param name="outActionIds">The action identifiers.</param>
		/// <param name="outActionNames">The action names.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		void GetPossibleActions(PdmMajorRevisionId inMajorRevisionId, out List<PdmObjectId> outActionIds, out List<string> outActionNames);

		/// <summary>
		/// Starts an action of the document workflow.
		/// </summary>
		/// <param name="inMajorRevisionId">The major revision identifier.</param>
		/// <param name="inWorkflowActionId">The workflow action identifier.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 7, 201, 140)]
		void StartAction(PdmMajorRevisionId inMajorRevisionId, PdmObjectId inWorkflowActionId);
	}
}
