/*
 * Enumerates the physical quantity kinds a value can be measured in, from None through length,
 * force, thermal, electric, luminous and radiation quantities, as explicit integer codes running
 * without gaps from 0 to 70. COM clients see these codes as numbers, while data contract
 * serialization writes member names, so both the names and the numbers are an external contract.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Every member carries EnumMember because DataContractSerializer refuses to serialize an enum
	/// value that lacks it, so a new member added without the attribute would fail when serialized.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public enum UnitType
	{
		/// <summary>
		/// None is zero, so it is also what an unset or default-initialized UnitType holds.
		/// </summary>
		[EnumMember]
		None = 0,
		[EnumMember]
		Factor = 1,
		[EnumMember]
		Angle = 2,
		[EnumMember]
		Length = 3,
		[EnumMember]
		Area = 4,
		[EnumMember]
		Volume = 5,
		[EnumMember]
		Mass = 6,
		[EnumMember]
		Time = 7,
		[EnumMember]
		Velocity = 8,
		[EnumMember]
		AngularVelocity = 9,
		[EnumMember]
		Acceleration = 10,
		[EnumMember]
		AngularAcceleration = 11,
		[EnumMember]
		Force = 12,
		[EnumMember]
		Torque = 13,
		[EnumMember]
		LinearDensity = 14,
		[EnumMember]
		SurfaceDensity = 15,
		[EnumMember]
		Density = 16,
		[EnumMember]
		Pressure = 17,
		[EnumMember]
		InertiaMoment = 18,
		[EnumMember]
		ForceMoment = 19,
		[EnumMember]
		AngularFeedRate = 20,
		[EnumMember]
		Frequency = 21,
		[EnumMember]
		Stiffness = 22,
		[EnumMember]
		AngularStiffness = 23,
		[EnumMember]
		Energy = 24,
		[EnumMember]
		DampingCoefficient = 25,
		[EnumMember]
		AngularDampingCoefficient = 26,
		[EnumMember]
		Temperature = 27,
		[EnumMember]
		Power = 28,
		[EnumMember]
		ToothFeedRate = 29,
		[EnumMember]
		FactorVelocity = 30,
		[EnumMember]
		AreaInertiaMoment = 31,
		[EnumMember]
		LuminousIntensity = 32,
		[EnumMember]
		LuminousFlux = 33,
		[EnumMember]
		Illuminance = 34,
		[EnumMember]
		AbsorbedDose = 35,
		[EnumMember]
		DoseEquivalent = 36,
		[EnumMember]
		Radioactivity = 37,
		[EnumMember]
		ElectricResistance = 38,
		[EnumMember]
		ElectricConductance = 39,
		[EnumMember]
		ElectricCapacitance = 40,
		[EnumMember]
		ElectricInductance = 41,
		[EnumMember]
		ElectricCharge = 42,
		[EnumMember]
		ElectricCurrentIntensity = 43,
		[EnumMember]
		ElectricPotential = 44,
		[EnumMember]
		ElectricFieldStrength = 45,
		[EnumMember]
		MagneticFluxDensity = 46,
		[EnumMember]
		MagneticFlux = 47,
		[EnumMember]
		MassFlowRate = 48,
		[EnumMember]
		VolumeFlowRate = 49,
		[EnumMember]
		AmountOfSubstance = 50,
		[EnumMember]
		MolarConcentration = 51,
		[EnumMember]
		SolidAngle = 52,
		[EnumMember]
		TemperatureGradient = 53,
		[EnumMember]
		TemperatureChangeRate = 54,
		[EnumMember]
		ThermalFactor = 55,
		[EnumMember]
		ThermalResistance = 56,
		[EnumMember]
		ThermalConductance = 57,
		[EnumMember]
		KinematicViscosity = 58,
		[EnumMember]
		DynamicViscosity = 59,
		[EnumMember]
		IndexOfAcidity = 60,
		[EnumMember]
		Curvature = 61,
		[EnumMember]
		LinearForce = 62,
		[EnumMember]
		ThermalAdmittance = 63,
		[EnumMember]
		ThermalInsulance = 64,
		[EnumMember]
		ThermalConductivity = 65,
		[EnumMember]
		ThermalResistivity = 66,
		[EnumMember]
		HeatFluxDensity = 67,
		[EnumMember]
		HeatingValue = 68,
		[EnumMember]
		SpecificHeatCapacity = 69,
		/// <summary>
		/// Highest code in use; a new quantity would take 71 onward, since renumbering an existing
		/// member would change what COM clients receive.
		/// </summary>
		[EnumMember]
		LuminousIntensityDistribution = 70
	}
}
