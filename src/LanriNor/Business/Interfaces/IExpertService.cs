/*
 * Contract for expert items: building and refreshing models of any BaseModel type, locating an
 * item's file and running an item.
 */
namespace LanriNor.Business.Interfaces
{
    using Models;

    public interface IExpertService
    {
        /// <summary>
        /// The params array lets callers pass any number of untyped arguments, or none.
        /// </summary>
        T GetModel<T>(params object[] list)
            where T : BaseModel;

        T Refresh<T>(T model)
            where T : BaseModel;

        bool FindFile(ExpertItemModel e);

        void Run(ExpertItemModel e);
    }
}
