using System.Runtime.InteropServices;
using System.ServiceModel;
using TopSolid.Kernel.Automating;

#pragma warning disable 618

namespace TopSolid.Cam.NC.Kernel.Automating
{
	/// <summary>
	/// This interface allows to animate and simulate a program.
	/// </summary>
	[ServiceContract]
	[AvailableSinceVersion(7, 8, 0, 0)]
	[ComVisible(true)]
	public interface ISimulation
	{
		/// <summary>
		/// Opens a simulation for a verifier.
		/// </summary>
		/// <param name="inElementId">The Id of element verifier.</param>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void Open(ElementId inElementId);

		/// <summary>
		/// Starts the animation of a simulation.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void StartAnimation();

		/// <summary>
		/// Closes the simulation window.
		/// </summary>
		[OperationContract]
		[AvailableSinceVersion(7, 8, 0, 0)]
		void Close();
	}
}
