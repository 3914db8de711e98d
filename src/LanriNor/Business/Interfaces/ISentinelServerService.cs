/*
 * Contract for Sentinel server settings; unlike the sibling services, it offers Refresh but no
 * generic GetModel.
 */
namespace LanriNor.Business.Interfaces
{
    using Models;
    using Shared.Enums;

    public interface ISentinelServerService
    {
        T Refresh<T>(T model)
           where T : BaseModel;

        /// <summary>
        /// Reports its outcome as a ResultEnum.
        /// </summary>
        ResultEnum AddUpdateServer(SentinelServerModel _model);

        SentinelServerModel GetSentinelServerModel(SentinelServerModel model);
    }
}
