using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Represents the ToolPart selected to be ordered. Used to store the tool and the ordering params in list.
    /// ID (Part_ID or other) is that one to be shown in the tables (not identical to UNr)!
    /// </summary>
    public class ActionToolPartItem
    {
        private WTDataProvider WTDP;
        private ActionToolPart _ActionToolPart;
        /// <summary>
        /// The selected site is read when the tool part is first built, not when this item is
        /// created.
        /// </summary>
        private readonly AppUserSelections AUS = AppUserSelections.GetInstance();

        public ActionToolPartItem(WTDataProvider wtdp, int id)
        {
            WTDP = wtdp;
            ID = id;
        }

        public short Nbr { get; set; }
        /// <summary>
        /// "actual" DB part ID for the case part_id is not equal to UNr
        /// </summary>
        public int ID { get; set; }
        public int? UNr { get; set; }
        public string Descript { get; set; }

        public ActionToolPart ActionToolPart
        {
            get
            {
                // Built once; later changes of ID or selected site do not rebuild it.
                if (_ActionToolPart == null)
                {
                    int siteNr = AUS.SelSiteNr;
                    _ActionToolPart = new ActionToolPart(WTDP, siteNr, ID);
                    _ActionToolPart.FillData(false);
                }
                return _ActionToolPart;
            }
        }
    }
}
