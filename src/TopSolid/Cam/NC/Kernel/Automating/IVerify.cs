using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

#pragma warning disable 618

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to verify a program.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface IVerify
	{
		/// <summary>
		/// Opens all verifiers of a pdm document.
		/// </summary>
		/// <param name="inDocumentId">The id of the document.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void OpenAll(DocumentId inDocumentId);

		/// <summary>
		/// Opens a verifier of a part element.
		/// </summary>
		/// <param name="inElementId">The id of part element.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void OpenOne(ElementId inElementId);

		/// <summary>
		/// Sets the increment of time and spindle rate simulation.
		/// </summary>
		/// <param name="inValue">Value to set.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void SetIncrement(int inValue);

		/// <summary>
		/// Starts the animation of a simulation.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void StartAnimation();

		/// <summary>
		/// Closes the verification without validating.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void Close();
	}
}
