using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Runtime.InteropServices;


namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// User interaction.
    /// </summary>
    [ServiceContract, AvailableSinceVersion(7, 7, 0, 0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IUser
    {
        /// <summary>
        /// Gets the currently selected operation in operations tree, if any.
        /// </summary>
        [AvailableSinceVersion(7, 9, 300, 80)]
        ElementId SelectedOperation { [OperationContract] get; }

        /// <summary>
        /// Gets the currently selected entity in operations tree, if any.
        /// </summary>
        [AvailableSinceVersion(7, 9, 300, 80)]
        ElementId SelectedEntity { [OperationContract] get;}

        /// <summary>
        /// Asks user to type a measure.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inUnitType">The type of unit corresponding to measure.</param>
        /// <param name="inMinValue">The value inferior or equal to admissible answers.</param>
        /// <param name="inMaxValue">The value superior or equal to admissible answers.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskReal(UserQuestion inQuestion, UnitType inUnitType, double inMinValue, double inMaxValue,
            SmartReal inSuggestion, out SmartReal outAnswer);

        /// <summary>
        /// Asks user to type an integer.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inMinValue">The value inferior or equal to admissible answers.</param>
        /// <param name="inMaxValue">The value superior or equal to admissible answers.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskInteger(UserQuestion inQuestion, int inMinValue, int inMaxValue, SmartInteger inSuggestion, out SmartInteger outAnswer);

        /// <summary>
        /// Asks user to answer a direction3D.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inIsOriented">Whether direction3D orientation must be taken into account.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskDirection3D(UserQuestion inQuestion, bool inIsOriented, SmartDirection3D inSuggestion, out SmartDirection3D outAnswer);

        /// <summary>
        /// Asks user to answer a point3D.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskPoint3D(UserQuestion inQuestion, SmartPoint3D inSuggestion, out SmartPoint3D outAnswer);

        /// <summary>
        /// Asks user to answer an axis3D.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inIsOriented">Whether axis3D orientation must be taken into account.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskAxis3D(UserQuestion inQuestion, bool inIsOriented, SmartAxis3D inSuggestion, out SmartAxis3D outAnswer);

        /// <summary>
        /// Asks user to answer a plane3D.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inIsOriented">Whether plane3D orientation must be taken into account.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskPlane3D(UserQuestion inQuestion, bool inIsOriented, SmartPlane3D inSuggestion, out SmartPlane3D outAnswer);

        /// <summary>
        /// Asks user to answer a frame3D.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inIsOriented">Whether frame3D orientation must be taken into account.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskFrame3D(UserQuestion inQuestion, bool inIsOriented, SmartFrame3D inSuggestion, out SmartFrame3D outAnswer);

        /// <summary>
        /// Asks user to indicate a face.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskFace(UserQuestion inQuestion, ElementItemId inSuggestion, out ElementItemId outAnswer);

        /// <summary>
        /// Asks user to indicate a face.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <param name="outPickingAxis">The axis that represents pick ray</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 10, 300, 60)]
        UserAnswerType AskFaceWithPickingAxis(UserQuestion inQuestion, ElementItemId inSuggestion, out ElementItemId outAnswer, out Axis3D outPickingAxis);

        /// <summary>
        /// Asks user to indicate an edge.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskEdge(UserQuestion inQuestion, ElementItemId inSuggestion, out ElementItemId outAnswer);

        /// <summary>
        /// Asks user to indicate an Edge.
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <param name="outPickingAxis">The axis that represents pick ray</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 10, 300, 60)]
        UserAnswerType AskEdgeWithPickingAxis(UserQuestion inQuestion, ElementItemId inSuggestion, out ElementItemId outAnswer, out Axis3D outPickingAxis);

        /// <summary>
        /// Asks user to select a Body or a Face or an Edge
        /// </summary>
        /// <param name="inQuestion">The question to be asked.</param>
        /// <param name="inSuggestion">The suggested value.</param>
        /// <param name="outAnswer">The user answer.</param>
        /// <returns>Whether user effectively answered the question.</returns>
        [OperationContract, AvailableSinceVersion(7, 10, 300, 60)]
        UserAnswerType AskShape(UserQuestion inQuestion, ElementId inSuggestion, out ElementId outAnswer);
    }
}
