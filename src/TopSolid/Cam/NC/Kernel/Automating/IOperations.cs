using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

#pragma warning disable 618

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to manage the operations of a client.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IOperations
	{
		/// <summary>
		/// Is an element an operation?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>Whether <paramref name="inElementId"/> has an underlying feature of type OperationBase.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsOperation(ElementExId inElementId);

		/// <summary>
		/// Is an element an NC operation?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>Whether <paramref name="inElementId"/> has an underlying feature of type NCOperation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsNCOperation(ElementExId inElementId);

		/// <summary>
		/// Is an element a stock update operation?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>Whether <paramref name="inElementId"/> is an instance of class StockUpdateOperation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsStockUpdateOperation(ElementExId inElementId);

		/// <summary>
		/// Is an element a weak tuning operation?
		/// </summary>
		/// <param name="inElementId">The element to test.</param>
		/// <returns>Whether <paramref name="inElementId"/> is an instance of class WeakTuningOperation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsWeakTuningOperation(ElementExId inElementId);

		/// <summary>
		/// Is an element a strong tuning operation?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>Whether <paramref name="inElementId"/> is an instance of class StrongTuningOperation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsStrongTuningOperation(ElementExId inElementId);

		/// <summary>
		/// Is an element a setup operation?
		/// </summary>
		/// <param name="inElementId">The Id of an element.</param>
		/// <returns>Whether <paramref name="inElementId"/> is an instance of class SetupOperation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsSetupOperation(ElementExId inElementId);

		/// <summary>
		/// Returns whether operation results correspond to the latest available version.
		/// </summary>
		/// <param name="inElementId">Id of an element.</param>
		/// <returns>True if the element is up to date.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsUpToDate(ElementExId inElementId);

		/// <summary>
		/// Gets a list of operations from a document id.
		/// </summary>
		/// <param name="inDocumentId">Id of document.</param>
		/// <returns>Returns the list of Ids of operations.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		List<ElementId> GetOperations(DocumentId inDocumentId);

		/// <summary>
		/// Gets the description of an operation.
		/// </summary>
		/// <param name="inElementId">Id of operation.</param>
		/// <returns>Returns the description of the operation given its Id.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		string GetDescription(ElementExId inElementId);

		/// <summary>
		/// Gets the root element corresponding to the source NC operation of a given element.
		/// Corresponds to the child NC operation if inElementId corresponds to a nested NC operation.
		/// Returns the given element id if it is not an NC operation.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>Id of the source NC operation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementExId GetNCOperation(ElementExId inElementId);

		/// <summary>
		/// Returns the stock update operation associated with this element.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The id of stock update element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementExId GetStockUpdateOperation(ElementExId inElementId);

		/// <summary>
		/// Returns the weak tuning element associated with this element.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The id of weak tuning element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementExId GetWeakTuningOperation(ElementExId inElementId);

		/// <summary>
		/// Returns the strong tuning element associated with this element.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The id of strong tuning element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementExId GetStrongTuningOperation(ElementExId inElementId);

		/// <summary>
		/// Returns the setup element associated with this element.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The id of setup element.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementExId GetSetupOperation(ElementExId inElementId);

		/// <summary>
		/// Gets the Id of the tools used by this operation if any.
		/// A tool is returned only when the underlying operation is a NCOperation.
		/// Multiple tools elements are returned when machining feature uses compound tool.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The tool Id given the operation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetTool(ElementExId inElementId);

		/// <summary>
		/// Returns the element created by the underlying feature.
		/// This is more efficient than GetOperations and then testing each operation to find the desired one.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The id of the corresponding part.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetPart(ElementExId inElementId);

		/// <summary>
		/// Gets the Id of WCS used by this operation.
		/// </summary>
		/// <param name="inElementId">Id of an operation element.</param>
		/// <returns>The world coordinate system Id given an operation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementId GetWorldCoordinateSystem(ElementExId inElementId);

		/// <summary>
		/// Sets a feature up to date state if possible.
		/// </summary>
		/// <param name="inElementId">The Id of feature to set computed state.</param>
		/// <param name="inState">Tru to set computed state.</param>
		/// <returns>True if feature state has been set successfully, false otherwise.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool SetUpToDateState(ElementId inElementId, bool inState);

		/// <summary>
		/// Executes a feature.
		/// </summary>
		/// <param name="inElementId">The Id of the operation to execute.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void Execute(ElementId inElementId);
	}
}
