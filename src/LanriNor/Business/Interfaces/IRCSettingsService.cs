/*
 * Contract for RC settings: generic model creation and refresh, a form method that returns the
 * settings model, and an update method that returns nothing.
 */
namespace LanriNor.Business.Interfaces
{
    using Models;

    public interface IRCSettingsService
    {
        T GetModel<T>(params object[] list)
            where T : BaseModel;

        T Refresh<T>(T model)
            where T : BaseModel;

        void UpdateRCSettings(UpdateRCSettingsModel model);

        UpdateRCSettingsModel RCSettingsForm(UpdateRCSettingsModel model);
    }
}
