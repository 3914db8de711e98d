using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// User proxy between application and user.
    /// </summary>
    [AvailableSinceVersion(7, 7, 0, 0)]
    [ServiceContractAttribute]
    [ComVisible(true)]
    public interface IUser
    {
        /// <summary>
        /// Returns the selected operation (for CAM applications).
        /// </summary>
        [AvailableSinceVersion(7, 9, 300, 80)]
        ElementId SelectedOperation { [OperationContract] get; }

        /// <summary>
        /// Returns the selected entity (for CAM applications).
        /// </summary>
        [AvailableSinceVersion(7, 9, 300, 80)]
        ElementId SelectedEntity { [OperationContract] get; }

        /// <summary>
        /// Asks a user a real question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inUnitType">Unit used for the parameter measure.</param>
        /// <param name="inMinValue">The minimum expected value.</param>
        /// <param name="inMaxValue">The maximum expected value.</param>
        /// <param name="inSuggestion"> The expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns>Contains the answer type by user. </returns>
        [AvailableSinceVersion(7, 7, 0, 0)]
        [OperationContract]
        UserAnswerType AskReal(UserQuestion inQuestion, UnitType inUnitType, double inMinValue, double inMaxValue,
            SmartReal inSuggestion, out SmartReal outAnswer);

        /// <summary>
        /// Asks a user an integer question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inMinValue"> The minimum expected value. </param>
        /// <param name="inMaxValue"> The maximum expected value. </param>
        /// <param name="inSuggestion"> The expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskInteger(UserQuestion inQuestion, int inMinValue, int inMaxValue, SmartInteger inSuggestion,
            out SmartInteger outAnswer);

        /// <summary>
        /// Asks a user a direction question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inIsOriented"> Indicates if the direction is oriented. </param>
        /// <param name="inSuggestion"> The expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns>Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskDirection3D(UserQuestion inQuestion, bool inIsOriented, SmartDirection3D inSuggestion,
            out SmartDirection3D outAnswer);

        /// <summary>
        /// Asks a user a point question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inSuggestion"> The expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskPoint3D(UserQuestion inQuestion, SmartPoint3D inSuggestion, out SmartPoint3D outAnswer);

        /// <summary>
        /// Asks a user an axis question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inIsOriented"> Indicates if the axis direction is oriented. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskAxis3D(UserQuestion inQuestion, bool inIsOriented, SmartAxis3D inSuggestion,
            out SmartAxis3D outAnswer);

        /// <summary>
        /// Asks a user a plane question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inIsOriented"> Indicates if the plane normal is oriented. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns>Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskPlane3D(UserQuestion inQuestion, bool inIsOriented, SmartPlane3D inSuggestion,
            out SmartPlane3D outAnswer);

        /// <summary>
        /// Asks a user a frame question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inIsOriented"> Indicates if the frame is oriented. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskFrame3D(UserQuestion inQuestion, bool inIsOriented, SmartFrame3D inSuggestion,
            out SmartFrame3D outAnswer);

        /// <summary>
        /// Asks a user a face question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskFace(UserQuestion inQuestion, ElementItemId inSuggestion, out ElementItemId outAnswer);

        /// <summary>
        /// Asks a user a face question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <param name="outPickingAxis"/>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 10, 300, 60)]
        UserAnswerType AskFaceWithPickingAxis(UserQuestion inQuestion, ElementItemId inSuggestion,
            out ElementItemId outAnswer, out Axis3D outPickingAxis);

        /// <summary>
        /// Asks a user a edge question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 7, 0, 0)]
        UserAnswerType AskEdge(UserQuestion inQuestion, ElementItemId inSuggestion, out ElementItemId outAnswer);

        /// <summary>
        /// Asks a user a edge question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <param name="outPickingAxis"/>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 10, 300, 60)]
        UserAnswerType AskEdgeWithPickingAxis(UserQuestion inQuestion, ElementItemId inSuggestion,
            out ElementItemId outAnswer, out Axis3D outPickingAxis);

        /// <summary>
        /// Asks a user a shape question.
        /// </summary>
        /// <param name="inQuestion"> The question. </param>
        /// <param name="inSuggestion"> Expected answer. </param>
        /// <param name="outAnswer"> The user answer. </param>
        /// <returns> Contains the answer type by user. </returns>
        [OperationContract]
        [AvailableSinceVersion(7, 10, 300, 60)]
        UserAnswerType AskShape(UserQuestion inQuestion, ElementId inSuggestion, out ElementId outAnswer);
    }
}
