using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface is on of the two points to construct new operations.
	/// It corresponds to “Static” in the interface.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IStaticOperations
	{
		/// <summary>
		/// Is an element a static operation?
		/// </summary>
		/// <param name="inElementId">The Id of a element.</param>
		/// <returns>True if the element id corresponds to a static operation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		bool IsStaticOperation(ElementExId inElementId);

		/// <summary>
		/// Create a static operation using only the needed datas.
		/// </summary>
		/// <param name="inDocumentId">Id of the document.</param>
		/// <param name="inDescription">Description of the static operation.</param>
		/// <param name="inPartId">Id of the part.</param>
		/// <param name="inWCSId">Id of the WCS.</param>
		/// <param name="inToolId">Id of the tool.</param>
		/// <param name="inType">The type of motion.</param>
		/// <returns>The ElementId of created static operation.</returns>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		ElementExId New(DocumentId inDocumentId, SmartText inDescription, ElementId inPartId, ElementId inWCSId,
			ElementId inToolId, TopSolid.Cam.NC.Kernel.Automating.MotionType inType);

		/// <summary>
		/// Create static operation from another existing operation.
		/// </summary>
		/// <param name="ioOperation">Input by reference Id of template operation.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void Create(ref ElementExId ioOperation);

		/// <summary>
		/// Sets the feed rate and spindle rate of static operation, setting the starting cutting values.
		/// </summary>
		/// <param name="inOperation">Id of the static operation.</param>
		/// <param name="inFeedRate">F parameter.</param>
		/// <param name="inSpindleRate">S parameter.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetStartingCuttingConditions(ElementExId inOperation, SmartReal inFeedRate, SmartReal inSpindleRate);

		/// <summary>
		/// Adds a path point to the static operation.
		/// </summary>
		/// <param name="inOperation">Id of the static operation.</param>
		/// <param name="inPoint">The PathPoint to add.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void AddPoint(ElementExId inOperation, PathPoint inPoint);

		/// <summary>
		/// Adds a path point to the static operation.
		/// </summary>
		/// <param name="inOperation">Id of the static operation.</param>
		/// <param name="inPoints">The Path point list to add.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void AddPointRange(ElementExId inOperation, List<PathPoint> inPoints);
	}
}
