using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

namespace TopSolid.Cad.Design.Automating
{
	/// <summary>
	/// Implemented by Mechanisms service.
	/// This service can be used to manage mechanisms in designs (mechanisms, rigid groups, joints...).
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public interface IMechanisms
	{
		#region Mechanism element

		/// <summary>
		/// Returns True if the specified document is a Mechanism, and False otherwise.
		/// </summary>
		/// <param name="inDocumentId">A document identifier.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		bool IsMechanism(DocumentId inDocumentId);

		/// <summary>
		/// Makes the specified document a mechanism.
		/// </summary>
		/// <param name="inDocumentId">The design document to make a mechanism.</param>
		/// <param name="inInheritsRigidGroups">True to inherit the rigid groups from the components of the design. False to see the design as a single rigid group.</param>
		/// <param name="inInheritsJoints">True to inherit the joints from the components of the design.</param>
		/// <param name="inInheritsForces">True to inherit the forces from the components of the design.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void MakeMechanism(DocumentId inDocumentId, bool inInheritsRigidGroups,
			bool inInheritsJoints, bool inInheritsForces);

		/// <summary>
		/// Removes all mechanism features from the specified document.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to unmake.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void UnmakeMechanism(DocumentId inDocumentId);

		/// <summary>
		/// Find all the rigid groups of the specified mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetRigidGroups(DocumentId inDocumentId);

		/// <summary>
		/// Find the ground rigid group of the specified mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		ElementId GetGroundRigidGroup(DocumentId inDocumentId);

		#endregion

		#region RigidGroup element

		/// <summary>
		/// Creates a new rigid group.
		/// </summary>
		/// <param name="inDocumentId">The mechanism where the rigid group is created.</param>
		/// <param name="inConstituentIds">The elements grouped in the rigid group.</param>
		/// <param name="inIsInvalidWhenEmpty">True to indicate the rigid group become invalid when the rigid group is empty.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId CreateRigidGroup(DocumentId inDocumentId, List<ElementId> inConstituentIds,
			bool inIsInvalidWhenEmpty);

		/// <summary>
		/// Get the constituents of the specified rigid group.
		/// </summary>
		/// <param name="inElementId">The rigid group.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		List<ElementId> GetRigidGroupConstituents(ElementId inElementId);

		/// <summary>
		/// Adds the specified constituent to the specified rigid group.
		/// </summary>
		/// <param name="inElementId">The rigid group.</param>
		/// <param name="inConstituentId">The constituent to add.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void AddRigidGroupConstituent(ElementId inElementId, ElementId inConstituentId);

		/// <summary>
		/// Removes the specified constituent from the specified rigid group.
		/// </summary>
		/// <param name="inElementId">The rigid group.</param>
		/// <param name="inConstituentId">The constituent to remove.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void RemoveRigidGroupConstituent(ElementId inElementId, ElementId inConstituentId);

		#endregion

		#region Joint element

		/// <summary>
		/// Find all the joints of the specified mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetJoints(DocumentId inDocumentId);

		/// <summary>
		/// Returns the folder where the joints of the specified mechanism are stored.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId GetJointsFolder(DocumentId inDocumentId);

		/// <summary>
		/// Gets the top level type of the specified joint.
		/// </summary>
		/// <param name="inElementId">The joint.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		JointType GetJointType(ElementId inElementId);

		/// <summary>
		/// Gets the rigid groups of the specified joint.
		/// </summary>
		/// <param name="inElementId">The joint.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetJointRigidGroups(ElementId inElementId);

		/// <summary>
		/// Gets the parameters of the specified revolute joint.
		/// </summary>
		/// <param name="inElementId">The revolute joint.</param>
		/// <param name="outRotationAxis">The axis of rotation defined in the global coordinate system.</param>
		/// <param name="outFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="outSecondRigidGroupId">the second rigid group of the joint.</param>
		/// <param name="outIsMultiTurns">True to create a joint that may rotate multiple turns, False to create a joint turning in nor more than one turn.</param>
		/// <param name="outInitialAngle">Initial angle.</param>
		/// <param name="outMinimumAngle">Minimum angle.</param>
		/// <param name="outMaximumAngle">Maximum angle.</param>
		/// <param name="outCenterPoint">The center point of rotation defined in the global coordinate system.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void GetRevoluteJoint(ElementId inElementId, out ElementId outFirstRigidGroupId,
			out ElementId outSecondRigidGroupId, out SmartAxis3D outRotationAxis,
			out SmartPoint3D outCenterPoint, out bool outIsMultiTurns,
			out SmartReal outInitialAngle, out SmartReal outMinimumAngle, out SmartReal outMaximumAngle);

		/// <summary>
		/// Creates a Revolute Joint that may be incorporated in a mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism where the joint is created.</param>
		/// <param name="inFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="inSecondRigidGroupId">The second rigid group of the joint.</param>
		/// <param name="inRotationAxis">The axis of rotation defined in global coordinate system.</param>
		/// <param name="inIsMultiTurns">True to create a joint that may rotate multiple turns, False to create a joint turning in nor more than one turn.</param>
		/// <param name="inInitialAngle">The initial angle.</param>
		/// <param name="inMinimumAngle">The minimum angle.</param>
		/// <param name="inMaximumAngle">The maximum angle.</param>
		/// <param name="inCenterPoint">The center point of rotation defined in the global coordinate system.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId CreateRevoluteJoint(DocumentId inDocumentId, ElementId inFirstRigidGroupId,
			ElementId inSecondRigidGroupId, SmartAxis3D inRotationAxis, SmartPoint3D inCenterPoint,
			bool inIsMultiTurns, SmartReal inInitialAngle, SmartReal inMinimumAngle, SmartReal inMaximumAngle);

		/// <summary>
		/// Gets the parameters of the specified prismatic joint.
		/// </summary>
		/// <param name="inElementId">The prismatic joint.</param>
		/// <param name="outFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="outSecondRigidGroupId">The second rigid group of the joint.</param>
		/// <param name="outTranslationDirection">The axis of translation defined in the global coordinate system.</param>
		/// <param name="outInitialDistance">Initial distance.</param>
		/// <param name="outMinimumDistance">Minimum distance.</param>
		/// <param name="outMaximumDistance">Maximum distance.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void GetPrismaticJoint(ElementId inElementId, out ElementId outFirstRigidGroupId,
			out ElementId outSecondRigidGroupId, out SmartDirection3D outTranslationDirection,
			out SmartReal outInitialDistance, out SmartReal outMinimumDistance, out SmartReal outMaximumDistance);

		/// <summary>
		/// Creates a Prismatic Joint that may be incorporated in a mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism where the joint is created.</param>
		/// <param name="inFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="inSecondRigidGroupId">The second rigid group of the joint.</param>
		/// <param name="inTranslationDirection">The direction of translation defined in the global coordinate system.</param>
		/// <param name="inInitialDistance">The initial distance.</param>
		/// <param name="inMinimumDistance">The minimum distance.</param>
		/// <param name="inMaximumDistance">The maximum distance.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId CreatePrismaticJoint(DocumentId inDocumentId, ElementId inFirstRigidGroupId,
			ElementId inSecondRigidGroupId, SmartDirection3D inTranslationDirection,
			SmartReal inInitialDistance, SmartReal inMinimumDistance, SmartReal inMaximumDistance);

		/// <summary>
		/// Gets the parameters of the specified cylindrical joint.
		/// </summary>
		/// <param name="inElementId">The cylindrical joint to analyse.</param>
		/// <param name="outFirstRigidGroupId">First rigid group.</param>
		/// <param name="outSecondRigidGroupId">Second rigid group.</param>
		/// <param name="outAxis">Axis a guide rotation and translation.</param>
		/// <param name="outInitialDistance">Initial distance.</param>
		/// <param name="outMinimumDistance">Minimum distance.</param>
		/// <param name="outMaximumDistance">Maximum distance.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		void GetCylindricalJoint(ElementId inElementId, out ElementId outFirstRigidGroupId,
			out ElementId outSecondRigidGroupId, out SmartAxis3D outAxis,
			out SmartReal outInitialDistance, out SmartReal outMinimumDistance, out SmartReal outMaximumDistance);

		/// <summary>
		/// Creates a Cylindric Joint that may be incorporated in a mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism where the joint is created.</param>
		/// <param name="inFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="inSecondRigidGroupId">The second rigid group of the joint.</param>
		/// <param name="inAxis">The axis used to guide rotation and translation.</param>
		/// <param name="inInitialDistance">The initial distance.</param>
		/// <param name="inMinimumDistance">The minimum distance.</param>
		/// <param name="inMaximumDistance">The maximum distance.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId CreateCylindricalJoint(DocumentId inDocumentId, ElementId inFirstRigidGroupId,
			ElementId inSecondRigidGroupId, SmartAxis3D inAxis, SmartReal inInitialDistance,
			SmartReal inMinimumDistance, SmartReal inMaximumDistance);

		/// <summary>
		/// Gets the parameters of the specified spherical joint.
		/// </summary>
		/// <param name="inElementId">The spherical joint.</param>
		/// <param name="outFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="outSecondRigidGroupId">The second rigid group of the joint.</param>
		/// <param name="outCenterPoint">The center point of the joint.</param>
		/// <param name="outFirstDirection">The first direction in the global coordinate system guiding the rotation.</param>
		/// <param name="outSecondDirection">The second direction in the global coordinate system guiding the rotation.</param>
		/// <param name="outMaximumAngle">Maximum angle.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		void GetSphericalJoint(ElementId inElementId, out ElementId outFirstRigidGroupId,
			out ElementId outSecondRigidGroupId, out SmartPoint3D outCenterPoint,
			out SmartDirection3D outFirstDirection, out SmartDirection3D outSecondDirection,
			out SmartReal outMaximumAngle);

		/// <summary>
		/// Creates a Spherical Joint that may be incorporated in a mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism where the joint is created.</param>
		/// <param name="inFirstRigidGroupId">The first rigid group of the joint.</param>
		/// <param name="inSecondRigidGroupId">The second rigid group of the joint.</param>
		/// <param name="inCenterPoint">The center point of the joint.</param>
		/// <param name="inFirstDirection">The first direction in the global coordinate system guiding the rotation.</param>
		/// <param name="inSecondDirection">The second direction in the global coordinate system guiding the rotation.</param>
		/// <param name="inMaximumAngle">The maximum angle.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId CreateSphericalJoint(DocumentId inDocumentId, ElementId inFirstRigidGroupId,
			ElementId inSecondRigidGroupId, SmartPoint3D inCenterPoint, SmartDirection3D inFirstDirection,
			SmartDirection3D inSecondDirection, SmartReal inMaximumAngle);

		#endregion

		#region Force element

		/// <summary>
		/// Find all the forces of the specified mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		List<ElementId> GetForces(DocumentId inDocumentId);

		/// <summary>
		/// Returns the folder where the forces of the specified mechanism are stored.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 10, 0, 0)]
		[OperationContract]
		ElementId GetForcesFolder(DocumentId inDocumentId);

		#endregion

		#region Configuration element

		/// <summary>
		/// Find all the configurations of the specified mechanism.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		List<ElementId> GetConfigurations(DocumentId inDocumentId);

		/// <summary>
		/// Get the design configuration of the specified mechanism.
		/// The returned element may be invalid if there is no current design configuration.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 6, 0, 0)]
		[OperationContract]
		ElementId GetDesignConfiguration(DocumentId inDocumentId);

		/// <summary>
		/// Get the mechanism stage of the specified mechanism.
		/// The returned element may be invalid if there is no current mechanism stage.
		/// </summary>
		/// <param name="inDocumentId">The mechanism to search.</param>
		[AvailableSinceVersion(7, 8, 0, 0)]
		[OperationContract]
		ElementId GetMechanismStage(DocumentId inDocumentId);

		#endregion
	}
}
