using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating
{
  /// <summary>
  /// Provides a full access to units.
  /// </summary>
  [AvailableSinceVersion(7, 6, 0, 0)]
  [ServiceContract]
  [ComVisible(true)]
  public interface IUnits
  {
    /// <summary>
    /// Gets the unit count of a quantity.
    /// </summary>
    /// <param name="inUnitType"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int GetUnitCount(UnitType inUnitType);

    /// <summary>
    /// Search a unit index from its symbol.
    /// </summary>
    /// <param name="inUnitType"></param>
    /// <param name="inSymbol"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    int SearchUnit(UnitType inUnitType, String inSymbol);

    /// <summary>
    /// Gets the symbol of a unit.
    /// </summary>
    /// <param name="inUnitType"></param>
    /// <param name="inUnitIndex"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    String GetUnitSymbol(UnitType inUnitType, int inUnitIndex);

    /// <summary>
    /// Converts a value from SI units into another unit.
    /// </summary>
    /// <param name="inUnitType"></param>
    /// <param name="inUnitIndex"></param>
    /// <param name="inValue"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    double ConvertFromSI(UnitType inUnitType, int inUnitIndex, double inValue);

    /// <summary>
    /// Converts a value into SI units from another unit.
    /// </summary>
    /// <param name="inUnitType"></param>
    /// <param name="inUnitIndex"></param>
    /// <param name="inValue"></param>
    /// <returns></returns>
    [AvailableSinceVersion(7, 6, 0, 0)]
    [OperationContract]
    double ConvertToSI(UnitType inUnitType, int inUnitIndex, double inValue);
  }
}
