using System.Data;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A record that can be made or refreshed from a row of a supplier catalogue.
    /// </summary>
    public interface IUpdatableFromCat
    {
        WTDataBound GetWTDataBoundInstance(WTDataProvider wtdp, int keyvalue);
        void FillDataFromCatalog(DataRow dr);
        void ReplaceDataFromCatalog(DataRow dr);
    }
}
