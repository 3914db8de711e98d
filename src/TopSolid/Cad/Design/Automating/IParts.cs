using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Implemented by Parts service.
	/// This service can be used to manage parts in designs (parts, enclosing box, enclosing cylinder...).
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public interface IParts
	{
		#region Part element

		/// <summary>
		/// Returns True if the specified document is a Part, and False otherwise.
		/// </summary>
		/// <param name="inDocumentId">A document identifier.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsPart(DocumentId inDocumentId);

		/// <summary>
		/// Returns True if the specified document is a derived part, and False otherwise.
		/// </summary>
		/// <param name="inDocumentId">A document identifier.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		bool IsDerivedPart(DocumentId inDocumentId);

		/// <summary>
		/// Returns the material of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to wich to get the material.</param>
		[AvailableSinceVersion(7, 6, 301, 40)]
		[OperationContract]
		DocumentId GetMaterial(DocumentId inDocumentId);

		/// <summary>
		/// Returns True if the material of the specified part is derived from another
		/// and False if it's an independant material.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		[AvailableSinceVersion(7, 6, 301, 40)]
		[OperationContract]
		bool IsMaterialDerived(DocumentId inDocumentId);

		/// <summary>
		/// Sets the material of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to wich to set the material.</param>
		/// <param name="inMaterialDocumentId">The new material.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		void SetMaterial(DocumentId inDocumentId, DocumentId inMaterialDocumentId);

		/// <summary>
		/// Returns the coating of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to wich to get the coating.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		DocumentId GetCoating(DocumentId inDocumentId);

		/// <summary>
		/// Returns True if the coating of the specified part is derived from another
		/// and False if it's an independant coating.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 6, 301, 40)]
		bool IsCoatingDerived(DocumentId inDocumentId);

		/// <summary>
		/// Sets the coating of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to wich to set the coating.</param>
		/// <param name="inCoatingDocumentId">The new coating.</param>
		[AvailableSinceVersion(7, 6, 301, 40)]
		[OperationContract]
		void SetCoating(DocumentId inDocumentId, DocumentId inCoatingDocumentId);

		/// <summary>
		/// Returns the enclosing box management of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		/// <param name="outType">The type of enclosing box management.</param>
		/// <param name="outAlignmentFrame">The alignment frame of the enclosing box in the design coordinate system.</param>
		/// <param name="outBoxFrame">The frame of the enclosing box in the alignment frame coordinate system.</param>
		/// <param name="outBoxXSize">The size along the x axis of the alignment frame coordinate system.</param>
		/// <param name="outBoxYSize">The size along the y axis of the alignment frame coordinate system.</param>
		/// <param name="outBoxZSize">The size along the z axis of the alignment frame coordinate system.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void GetEnclosingBoxManagement(DocumentId inDocumentId, out EnclosingBoxManagementType outType,
			out SmartFrame3D outAlignmentFrame, out SmartFrame3D outBoxFrame, out SmartReal outBoxXSize,
			out SmartReal outBoxYSize, out SmartReal outBoxZSize);

		/// <summary>
		/// Returns the enclosing box frame of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetEnclosingBoxFrame(DocumentId inDocumentId);

		/// <summary>
		/// Returns the enclosing box parameters of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		/// <param name="outBoxXSize">The size along the x axis of the alignment frame coordinate system.</param>
		/// <param name="outBoxYSize">The size along the y axis of the alignment frame coordinate system.</param>
		/// <param name="outBoxZSize">The size along the z axis of the alignment frame coordinate system.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void GetEnclosingBoxParameters(DocumentId inDocumentId,
			out ElementId outBoxXSize, out ElementId outBoxYSize, out ElementId outBoxZSize);

		/// <summary>
		/// Sets the enclosing box management of a part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		/// <param name="inType">The type of enclosing box management.</param>
		/// <param name="inAlignmentFrame">The alignment frame of the enclosing box in the design coordinate system.</param>
		/// <param name="inBoxFrame">The frame of the enclosing box in the alignment frame coordinate system.</param>
		/// <param name="inBoxXSize">The size along the x axis of the alignment frame coordinate system.</param>
		/// <param name="inBoxYSize">The size along the y axis of the alignment frame coordinate system.</param>
		/// <param name="inBoxZSize">The size along the z axis of the alignment frame coordinate system.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetEnclosingBoxManagement(DocumentId inDocumentId, EnclosingBoxManagementType inType,
			SmartFrame3D inAlignmentFrame, SmartFrame3D inBoxFrame, SmartReal inBoxXSize,
			SmartReal inBoxYSize, SmartReal inBoxZSize);

		/// <summary>
		/// Returns the enclosing cylinder management of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		/// <param name="outType">The type of enclosing cylinder management.</param>
		/// <param name="outCylinderAxis">The cylinder axis.</param>
		/// <param name="outCenteringPoint">The centering point on the cylinder axis.</param>
		/// <param name="outCylinderDiameter">The diameter of the cylinder.</param>
		/// <param name="outCylinderLength">The length of the cylinder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void GetEnclosingCylinderManagement(DocumentId inDocumentId, out EnclosingCylinderManagementType outType,
			out SmartAxis3D outCylinderAxis, out SmartPoint3D outCenteringPoint,
			out SmartReal outCylinderDiameter, out SmartReal outCylinderLength);

		/// <summary>
		/// Returns the enclosing cylinder axis of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetEnclosingCylinderAxis(DocumentId inDocumentId);

		/// <summary>
		/// Returns the centering point of the enclosing cylinder of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		ElementId GetEnclosingCylinderCenterPoint(DocumentId inDocumentId);

		/// <summary>
		/// Returns the enclosing cylinder parameters of the specified part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		/// <param name="outCylinderDiameter">The cylinder diameter element.</param>
		/// <param name="outCylinderLength">The cylinder length element.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void GetEnclosingCylinderParameters(DocumentId inDocumentId,
			out ElementId outCylinderDiameter, out ElementId outCylinderLength);

		/// <summary>
		/// Sets the enclosing cylinder management of a part.
		/// </summary>
		/// <param name="inDocumentId">The part to analyse.</param>
		/// <param name="inType">The type of enclosing cylinder management.</param>
		/// <param name="inCylinderAxis">The cylinder axis.</param>
		/// <param name="inCenteringPoint">The centering point on the cylinder axis.</param>
		/// <param name="inCylinderDiameter">The diameter of the cylinder.</param>
		/// <param name="inCylinderLength">The length of the cylinder.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 10, 0, 0)]
		void SetEnclosingCylinderManagement(DocumentId inDocumentId, EnclosingCylinderManagementType inType,
			SmartAxis3D inCylinderAxis, SmartPoint3D inCenteringPoint,
			SmartReal inCylinderDiameter, SmartReal inCylinderLength);

		#endregion
	}
}
