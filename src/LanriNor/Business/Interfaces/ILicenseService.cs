/*
 * Contract for license screens, combining generic model creation and refresh with control, add and
 * paste operations on license models.
 */
namespace LanriNor.Business.Interfaces
{
    using Models;

    public interface ILicenseService
    {
        T GetModel<T>(params object[] list)
            where T : BaseModel;

        T Refresh<T>(T model)
            where T : BaseModel;

        LicenseControlModel LicenseControl(LicenseControlModel model);

        /// <summary>
        /// Add and paste both take and return a LicenseAddModel.
        /// </summary>
        LicenseAddModel LicenseAdd(LicenseAddModel model);

        LicenseAddModel LicensePaste(LicenseAddModel model);
    }
}
