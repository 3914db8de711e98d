/*
 * Loads every SiteParts row of one part, one SitePart per site, using a query built from the
 * current PartID.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Provides list of SiteData.
    /// </summary>
    public class SitePartsList : WTDataBoundList<SitePart>
    {
        public int PartID;

        public SitePartsList(WTDataProvider wtdp, int partID)
            : base(wtdp)
        {
            PartID = partID;
        }

        protected override string GetQuery()
        {
            return string.Format("SELECT PartID, SiteNr, OrderMin, OrderMax, OrderQuant, Stock, Available, Place, Price, DDuration, Preferred, PSUsed FROM {0} WHERE (PartID={1});", ItemTableName, PartID);
        }

        public void Load(int partId)
        {
            // PartID is set before the base load so that GetQuery formats the new ID into its
            // WHERE clause.
            PartID = partId;
            base.Load();
        }

    }
}
