/*
 * Holds one part record for the current site and loads it by id, UNr or UID. Loading by id inserts
 * the record when it doesn't exist and notifies the change observer. Two helpers query WTActions
 * for this part's purchase actions.
 */
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Logistics
{
    public class WTPart
    {
        /// <summary>
        /// Last loaded id, reused by Load() with no argument and cleared when a load by UNr or UID
        /// fails.
        /// </summary>
        private int? id;
        public ActionPart CurrentPart;

        public WTPart()
        {
            CurrentPart = new ActionPart(null, 0, 0) { WTDP = WTApplication.WTDP };
        }
        /// <summary>
        /// Needs an argument or a remembered id; for example, Load(7) followed by Load() reloads
        /// part 7.
        /// </summary>
        public void Load(int? _id = null)
        {
            if (_id == null & id == null)
            {
                throw new WTWrongArgumentsException(WTLanguage.GetDefaultInstance()
                    .GetMsg(186));
            }

            id = _id ?? id;
            CurrentPart = new ActionPart(WTApplication.WTDP, Site.CurrentNr, (int)id);
            if (!CurrentPart.Exists(true))
            {
                CurrentPart.DBInsert();
                WTEntityChangeObserver.GetInstance()
                    .NotifyPartLogisticsDataChange(CurrentPart, CurrentPart.PartID, UpdateMode.ById, EntityState.Modified);
            }

            // Marked loaded whether the row existed or was just inserted.
            CurrentPart.Loaded = true;
        }

        public bool Loaded()
        {
            return CurrentPart != null && CurrentPart.Loaded;
        }

        public bool LoadUNr(int UNr)
        {
            var part = new ActionPart(WTApplication.WTDP, Site.CurrentNr, 0);
            part.UNr = UNr;
            if (part.LoadByUNr())
            {
                CurrentPart = part;
                id = part.PartID;
                return true;
            }

            id = null;
            return false;
        }

        public bool LoadUID(string UID)
        {
            var part = new ActionPart(WTApplication.WTDP, Site.CurrentNr, 0);
            part.UID = UID;
            if (part.LoadByUID())
            {
                CurrentPart = part;
                id = part.ID;
                return true;
            }

            id = null;
            return false;
        }

        /// <summary>
        /// Rows are sorted by Nr descending, so the first row is the purchase action with the
        /// highest Nr, or null if there is none.
        /// </summary>
        public ActionBase GetFirstActionOfLastPurchaseOrder()
        {
            var wta = new WTActions();
            wta.ConditionAdd("PartID = " + CurrentPart.ID);
            wta.ConditionAdd("ActionTypeNr =" + (int) WTActionTypes.Purchase);
            wta.OrderBy = LogisticsSortOrder.ID_Desc;
            wta.Load();
            return wta.Empty ? (ActionBase) null : wta[0];
        }

        /// <summary>
        /// Sums Debit over done purchase actions of this part; returns 0 when there are none.
        /// </summary>
        public int Ordered()
        {
            var wta = new WTActions();
            wta.ConditionAdd("ActionTypeNr =" + (int)WTActionTypes.Purchase);
            wta.ConditionAdd("Actions.PartID = " + CurrentPart.ID);
            wta.ConditionAdd("Actions.State = " + (int)WTActionStates.Done);
            return wta.Sum("Debit");
        }

    }
}
