/*
 * Queries actions joined to their accounts and books stock movements for parts. An instance
 * collects WHERE conditions, starting with the current-site filter, then builds SQL with an ORDER
 * BY and loads the rows into an ActionList that Sum and Empty read. The static TransStart and
 * TransEnd methods create and insert an action and apply DeltaAvailable and DeltaStock to the
 * part. They then update the part and notify the change observer. TransBalance and TransDone each
 * load every action sharing a TID, to compute the open balance or to close the transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;
using Environment = System.Environment;
using static GalviDex.Platform.WTEntities.ActionBase;

namespace GalviDex.Platform.Logistics
{
    public class WTActions
    {
        private readonly ActionList actionList;
        /// <summary>
        /// Joined with AND, each wrapped in parentheses, and inserted into the SQL text exactly as
        /// given.
        /// </summary>
        private readonly List<string> mConditions;
        /// <summary>
        /// Chooses which action column, the source or the target account number, joins to
        /// Accounts.Nr.
        /// </summary>
        private readonly string AccountField;

        public WTActions(ActionDirection actionDirection = ActionDirection.FromAccount)
        {
            actionList = new ActionList(WTApplication.WTDP);
            mConditions = new List<string>();
            ConditionAdd_CurrentSite();
            AccountField = actionDirection == ActionDirection.FromAccount ? "AccountNrFrom" : "AccountNrTo";
        }

        public ActionBase this[int i] => actionList[i];

        /// <summary>
        /// ID, Caption and ID_Desc have their own order; any other value orders by DateStart.
        /// </summary>
        public LogisticsSortOrder OrderBy { private get; set; }

        private void ConditionAdd_CurrentSite()
        {
            mConditions.Add(Site.CurrentSiteSQLWhere(false));
        }

        public void ConditionAdd(string Condition)
        {
            mConditions.Add(Condition);
        }

        /// <summary>
        /// Re-adds the site filter after clearing and marks the list unloaded, so the next Sum
        /// reloads.
        /// </summary>
        public void ConditionsRemoveAll()
        {
            mConditions.Clear();
            ConditionAdd_CurrentSite();
            if (actionList != null)
            {
                actionList.Loaded = false;
            }
        }

        /// <summary>
        /// For example, conditions "X" and "TID=5" give "... WHERE (X) AND (TID=5) ORDER BY
        /// Actions.DateStart".
        /// </summary>
        private string SQL => "SELECT Actions.*" +
                              " FROM Actions" +
                              " INNER JOIN Accounts ON Actions." + AccountField + "=Accounts.Nr" +
                              " WHERE " + string.Join(" AND ", mConditions.Select(c => $"({c})")) +
                              OrderSQL();

        private string OrderSQL()
        {
            switch (OrderBy)
            {
                case LogisticsSortOrder.ID:
                    return " ORDER BY Actions.Nr";
                case LogisticsSortOrder.Caption:
                    return " ORDER BY Actions.Text";
                case LogisticsSortOrder.ID_Desc:
                    return " ORDER BY Actions.Nr DESC";
                default:
                    return " ORDER BY Actions.DateStart";
            }
        }

        public void Load()
        {
            // Conditions added after Load take effect only on the next Load.
            actionList.Select = SQL;
            actionList.Load();
        }

        private bool Loaded => actionList.Loaded;

        /// <summary>
        /// True both before any load and when the query returned no rows.
        /// </summary>
        public bool Empty => !Loaded || actionList.Count == 0;

        /// <summary>
        /// Loads on demand, reads the named property of each action by reflection and converts it
        /// to Int32. For example, Debit values 3 and 4 give 7, and an empty result gives 0.
        /// </summary>
        public int Sum(string fieldName)
        {
            if (!Loaded)
                Load();
            if (!Empty)
                return actionList.Sum(action => Convert.ToInt32((Reflection.GetPropertyValue(action, fieldName))));
            return 0;
        }

        public static ActionBase TransStart(WTRoleActionAccount wtRAA, ActionPart part, int value, string text, float? price = null, int? addressNr = null, string partMID = null)
        {
            var roleActionAccount = wtRAA.CurrentRoleActionAccount;
            if (
                !roleActionAccount.ActionType.IsOneOf(WTActionTypes.Issue, WTActionTypes.Purchase,
                    WTActionTypes.IncreaseInventory, WTActionTypes.ReduceInventory, WTActionTypes.Transfer,
                    WTActionTypes.Pass, WTActionTypes.Scrap))
            {
                WTForms.ShowInfoMessageBox("Invalid ActionType", null);
                return null;
            }
            // Only a Purchase carries its value into srcValue; every other type passes 0.
            var srcValue = roleActionAccount.ActionType == WTActionTypes.Purchase ? value : 0;
            part.FillData(false);

            var action = GetNewInstance(
                accountNrFrom: roleActionAccount.AccountNrFrom,
                accountNrTo: roleActionAccount.AccountNrTo,
                addressNr: addressNr,
                srcAction: null,
                part: part,
                actionState: WTActionStates.Active,
                targetNr: null,
                actionType: roleActionAccount.ActionType,
                text: text,
                value: value,
                srcValue: srcValue);

            // If no instance is created, nothing is inserted and the part is left unchanged.
            if (action == null)
            {
                return null;
            }

            action.Price = price ?? part.Price;
            action.DBInsert();

            var destSiteNr = Account.GetSiteNr(roleActionAccount.AccountNrTo);
            var srcSiteNr = Account.GetSiteNr(roleActionAccount.AccountNrFrom);
            var isSiteToSite = destSiteNr != srcSiteNr;
            // Deltas must fit in Int16; otherwise Convert.ToInt16 throws OverflowException.
            var deltaStock = Convert.ToInt16(DeltaStock(action));
            var deltaAvailable = Convert.ToInt16(DeltaAvailable(action));

            // For example, an Issue of 5 gives Available -5 and Stock 0, because DeltaStock has no
            // Issue case.
            part.Available += deltaAvailable;
            part.Stock += deltaStock;
            // PSUsed is set for every allowed type except ReduceInventory, Scrap and a Transfer
            // between different sites.
            if (!roleActionAccount.ActionType.IsOneOf(WTActionTypes.ReduceInventory, WTActionTypes.Scrap)
                && !(roleActionAccount.ActionType == WTActionTypes.Transfer & isSiteToSite))
            {
                part.PSUsed = true;
            }
            part.DBUpdate();

            // The destination site part gets the opposite deltas and is created if missing. A
            // site-to-site Transfer of 3 lowers the source by 3 in Available and Stock and raises
            // the destination by 3.
            if (roleActionAccount.ActionType == WTActionTypes.Transfer)
            {
                var sitePart = part.GetPart(false).GetSitePart(destSiteNr, false, false) ?? part.GetPart(false).CreateNewSitePart(part, destSiteNr);
                sitePart.Available -= deltaAvailable;
                sitePart.Stock -= deltaStock;
                sitePart.PSUsed = true;
                sitePart.DBUpdate();

                WTEntityChangeObserver.GetInstance().NotifyPartLogisticsDataChange(sitePart, sitePart.PartID,
                    UpdateMode.ById, EntityState.Modified);
            }

            // Non-purchase transactions close at once; a Purchase stays open until TransEnd brings
            // its balance to zero.
            if (roleActionAccount.ActionType != WTActionTypes.Purchase)
            {
                TransDone(action.TID);
            }

            WTEntityChangeObserver.GetInstance().NotifyPartLogisticsDataChange(part, part.PartID, UpdateMode.ById,
                EntityState.Modified);

            return action;
        }

        public static ActionBase TransEnd(WTRoleActionAccount wtRoleActionAccount,
            ActionBase srcAction,
            ActionPart part,
            int value = 0, string text = "")
        {
            ActionBase action = null;
            var roleActionAccount = wtRoleActionAccount.CurrentRoleActionAccount;

            part.FillData(false);
            // Treats a source action whose Value is 0 as the purchase being completed.
            var isPurchase = (srcAction != null && srcAction.Value == 0);
            switch (roleActionAccount.ActionType)
            {
                // No action is created here, so action stays null. Because isPurchase is true, the
                // delta calls below are skipped, and the method returns null after updating the
                // part.
                case WTActionTypes.Purchase:
                    if (!isPurchase)
                    {
                        WTForms.ShowInfoMessageBox("Unzulässiger ActionType", null);
                        return null;
                    }
                    break;
                case WTActionTypes.Return:
                case WTActionTypes.Receive:

                    action = GetNewInstance(
                        accountNrFrom: roleActionAccount.AccountNrFrom,
                        accountNrTo: roleActionAccount.AccountNrTo,
                        addressNr: srcAction?.AddressNr,
                        srcAction: srcAction,
                        part: part,
                        actionState: WTActionStates.Active,
                        targetNr: null,
                        actionType: roleActionAccount.ActionType,
                        text: text,
                        value: value,
                        srcValue: 0);
                    action.CommissionNr = srcAction?.CommissionNr;
                    action.DBInsert();
                    // A Return or Receive with no source action is a transaction of its own and is
                    // closed at once.
                    if (srcAction == null)
                    {
                        TransDone(action.TID);
                    }
                    break;
                default:
                    WTForms.ShowInfoMessageBox("Unzulässiger ActionType", null);
                    return null;
            }

            if (srcAction != null)
            {
                part.Price = srcAction.Price;
            }

            // For example, a Receive of 4 against a source action with Debit 10 leaves Debit 6 and
            // raises Available and Stock by 4 each.
            if (!isPurchase)
            {
                if (srcAction != null)
                {
                    srcAction.Debit = srcAction.Debit - Convert.ToInt32(value);
                    srcAction.DBUpdate();
                }
                part.Available += Convert.ToInt16(DeltaAvailable(action));
                part.Stock += Convert.ToInt16(DeltaStock(action));
            }
            part.PSUsed = true;
            part.DBUpdate();

            // Once the transaction's actions net to zero, all of them are marked Done.
            if (srcAction != null && TransBalance(srcAction.TID) == 0)
            {
                TransDone(srcAction.TID);
            }
            WTEntityChangeObserver.GetInstance().NotifyPartLogisticsDataChange(part, part.ID, UpdateMode.ById, EntityState.Modified);
            return action;
        }

        /// <summary>
        /// Return, Receive and IncreaseInventory add Value; Issue and ReduceInventory subtract it;
        /// a Transfer subtracts it only when the action is site-to-site. Every other type gives 0.
        /// </summary>
        private static int DeltaAvailable(ActionBase action)
        {
            switch (action.ActionType)
            {
                case WTActionTypes.Return:
                case WTActionTypes.Receive:
                case WTActionTypes.IncreaseInventory:
                    return action.Value;
                case WTActionTypes.Issue:
                case WTActionTypes.ReduceInventory:
                    return action.Value * -1;
                case WTActionTypes.Transfer:
                    if (action.IsSiteToSite())
                    {
                        return -action.Value;
                    }
                    break;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Unlike DeltaAvailable, Scrap subtracts and Return and Issue give 0, so stock changes
        /// only on physical receipt, loss or site-to-site Transfer.
        /// </summary>
        private static int DeltaStock(ActionBase action)
        {
            switch (action.ActionType)
            {
                case WTActionTypes.Receive:
                case WTActionTypes.IncreaseInventory:
                    return action.Value;
                case WTActionTypes.ReduceInventory:
                case WTActionTypes.Scrap:
                    return action.Value * -1;
                case WTActionTypes.Transfer:
                    if (action.IsSiteToSite())
                    {
                        return -action.Value;
                    }
                    break;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Purchase counts as -Value and each other action as its DeltaAvailable. For example,
        /// Purchase 10, Receive 4 and Receive 6 give -10 + 4 + 6 = 0. The query also carries the
        /// current-site filter.
        /// </summary>
        private static int TransBalance(int actionTID)
        {
            var wta = new WTActions();
            wta.ConditionAdd("TID=" + actionTID);
            wta.Load();
            return wta.actionList.Sum(action =>
                (action.ActionType == WTActionTypes.Purchase ? -action.Value : DeltaAvailable(action)));
        }

        /// <summary>
        /// Each action with that TID gets state Done and the current time as DateEnd, and each is
        /// written back separately.
        /// </summary>
        public static void TransDone(int actionTID)
        {
            var wta = new WTActions();
            wta.ConditionAdd("TID=" + actionTID);
            wta.Load();
            foreach (var action in wta.actionList)
            {
                action.ActionState = WTActionStates.Done;
                action.DateEnd = DateTime.Now;
                action.DBUpdate();
            }
        }
    }
}
