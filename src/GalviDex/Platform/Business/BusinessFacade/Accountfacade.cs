/*
 * Serves the account views: per-part account balances, filtered account statements, editing one
 * action and choosing a role action account. Each public method fills or reads a view model that
 * is passed in, using SQL through WTApplication.WTDP and AutoMapper mappings. Selections are
 * shared through the static SelectedEntity and ActiveEntity key values, so SetActiveAccount,
 * SetActiveAction and the active ActionType must be set before the methods that read them.
 * Site.CurrentSiteSQLWhere and Site.CurrentNr limit the queries to the current site.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using GalviDex.Base;
using GalviDex.Platform.Logistics;
using GalviDex.Platform.WTEntities;
using GalviDex.WTControls.WTLogistics;
using AutoMapper;
using System.Collections.ObjectModel;
using Action = GalviDex.Platform.WTEntities.Action;


namespace GalviDex.Platform.Business.BusinessFacade
{
    public class AccountFacade : BaseBusinessFacade, IAccountService
    {
        #region AccountBalancePartModel

        /// <summary>
        /// Fills the model with the part found through FilterText and one row for each account that
        /// holds a nonzero balance of that part. For example, "123" first tries LoadUNr(123) and
        /// then LoadUID("123"). A blank filter leaves the model untouched. A filter that matches no
        /// part adds message 191 and leaves the existing rows in place.
        /// </summary>
        public void UpdateViewModel(AccountBalancePartModel model)
        {
            if (model == null)
                model = new AccountBalancePartModel();

            WTDataProvider wtdp = WTApplication.WTDP;
            WTPart wtPart = new WTPart();
            Account acc = new Account();
            WTAccount wtAcc = new WTAccount();
            if (!string.IsNullOrWhiteSpace(model.FilterText))
            {
                // && binds tighter than ||, so the UID lookup runs when the text is not an integer
                // or when LoadUNr finds nothing.
                if (int.TryParse(model.FilterText, out int uNr) && wtPart.LoadUNr(uNr) ||
                    wtPart.LoadUID(model.FilterText))
                {
                    // Only account types 1 and 2 are read, ordered by caption, with the
                    // current-site restriction appended to the type test.
                    string sqlAccounts = "SELECT Accounts.Nr FROM Accounts WHERE (AccountTypeNr=2 OR AccountTypeNr=1) " +
                                         Site.CurrentSiteSQLWhere(true) + " Order by Accounts.Caption";
                    DataTable dtList = wtdp.OpenDataTable(sqlAccounts);
                    // The part's fields are copied onto the model before the table is rebuilt.
                    Mapper.Map(wtPart.CurrentPart, model);
                    model.TableItems.Clear();
                    foreach (DataRow dr in dtList.Rows)
                    {
                        // One Account and one WTAccount are reused for every row, so each item
                        // must be mapped in the same iteration, before the next row reloads acc.
                        acc.Nr = long.Parse(dr["Nr"].ToString());
                        acc.FillData(false);
                        wtAcc.CurrentAccount = acc;
                        int balance = wtAcc.Balance(wtPart.CurrentPart.ID);
                        // Accounts whose balance for the part is zero are left out, so the table
                        // lists only accounts that hold the part.
                        if (balance != 0)
                        {
                            var item = Mapper.Map<Account, AccountBalancePartItemModel>(acc);
                            item.AccountBalance = balance;
                            model.TableItems.Add(item);
                        }
                    }
                }
                else
                {
                    model.ExMessages.Add(WTApplication.WTLang.GetMsg(191));
                }
            }
        }

        /// <summary>
        /// Returns the model to its empty search state. The model must not be null.
        /// </summary>
        public void ResetModel(AccountBalancePartModel model)
        {
            model.ExMessages.Clear();
            model.FilterText = "";
            model.TableItems.Clear();
            model.UClass = null;
            model.UNr = 0;
            model.InitialPartId = null;
        }

        /// <summary>
        /// Prepares FilterText and UClass from the part named by InitialPartId so that a later
        /// UpdateViewModel can look the part up. InitialPartId must have a value. Nothing changes
        /// unless the part has a UClass, and a part with a UClass but no UNr gets an empty filter.
        /// </summary>
        public void UpdateByInitialPartId(AccountBalancePartModel model)
        {
            if (model == null)
                model = new AccountBalancePartModel();

            ActionPart part = new ActionPart(WTApplication.WTDP, Site.CurrentNr, model.InitialPartId.Value);
            if (part != null && part.UClass.HasValue)
            {
                model.FilterText = !part.UNr.HasValue ? "" : $"{part.UNr}";
                model.UClass = part.UClass.Value;
            }
        }
        #endregion


        #region AccountStatementView

        /// <summary>
        /// Builds the account dropdown from LogisticsQueries.Accounts for the current site, parsing
        /// Nr as the int Id and using Caption as the text.
        /// </summary>
        private ObservableCollection<SelectListItem> GetAccountList()
        {
            DataTable dt = WTApplication.WTDP.OpenDataTable(LogisticsQueries.Accounts, Site.CurrentSiteSQLWhere(false));
            ObservableCollection<SelectListItem> list = new ObservableCollection<SelectListItem>();
            foreach (DataRow row in dt.Rows)
            {
                list.Add(new SelectListItem()
                {
                    Id = int.Parse(row["Nr"].ToString()),
                    Text = row["Caption"].ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// SelectAll comes from the stored user selection. The account is preselected only when one
        /// was set through SetActiveAccount, and OnlyActive always starts true.
        /// </summary>
        public AccountStatementModel GetAccountStatementModel()
        {
            var model = new AccountStatementModel();
            model.SelectAll = AppUserSelections.GetInstance().SelAccountsAll;
            model.Accounts = GetAccountList();
            if (SelectedEntity<Account>.KeyValue.HasValue)
                model.SelectedAccount = SelectedEntity<Account>.KeyValue.Value;
            model.OnlyActive = true;
            return model;
        }

        public void SetActiveAccount(int id)
        {
            SelectedEntity<Account>.KeyValue = id;
        }

        public void SetActiveAction(int id)
        {
            ActiveEntity<Action>.KeyValue = id;
        }

        public int? GetActiveAction()
        {
            return ActiveEntity<Action>.KeyValue;
        }

        /// <summary>
        /// Lädt die Buchungen basierend auf der Filterung und allen anderen aktuell gewählten Optionen im Model.
        /// </summary>
        /// <returns>Die Menge der Buchungen</returns>
        public ObservableCollection<AccountStatementItemModel> LoadTransactions(AccountStatementModel model)
        {
            // The chosen options are ANDed into one SQL condition. For example, OnlyActive,
            // account 5 and filter "42" give "(State > d) AND (AccountNrFrom = 5 OR (AccountNrTo
            // =5)) AND (Parts.UNr = 42 OR Parts.UID = '42')", where d is the int value of
            // ActionState.Done.
            List<string> conditions = new List<string>();
            int checkFilterInt = 0;
            List<string> partialFilters = new List<string>();

            // An action counts as active only when its numeric state is above Done, so this test
            // depends on the order of the enum values.
            if (model.OnlyActive)
                conditions.Add("(State > " + (int) ActionState.Done + ")");

            if (!model.SelectAll)
                conditions.Add("(AccountNrFrom = " + model.SelectedAccount + " OR (AccountNrTo =" +
                    model.SelectedAccount + "))");

            if (!string.IsNullOrWhiteSpace(model.SelectFilter))
            {
                // A numeric filter also matches Parts.UNr. The UID test is always added, with
                // single quotes doubled inside the SQL literal.
                if (int.TryParse(model.SelectFilter, out checkFilterInt))
                    partialFilters.Add("Parts.UNr = " + model.SelectFilter);
               
                partialFilters.Add("Parts.UID = '" + model.SelectFilter.Replace("'", "''") + "'");
                conditions.Add("(" + string.Join(" OR ", partialFilters) + ")");
            }

            // With no option set, the condition is empty and the overload applies only the site
            // restriction.
            string cond = string.Join(" AND ", conditions);
            return LoadTransactions(cond);
        }

        /// <summary>
        /// Lädt die Buchungen basierend auf der angegebenen Filterung.
        /// </summary>
        /// <param name="filter">Eine SQL-Condition</param>
        /// <returns>Die Buchungen</returns>
        protected ObservableCollection<AccountStatementItemModel> LoadTransactions(string filter)
        {
            // The query's {0} placeholder gets either nothing or a full WHERE clause. For example,
            // filter X in multi-site mode on site 3 gives "WHERE X AND (AccountsFrom.SiteNr=3 OR
            // AccountsTo.SiteNr=3)".
            string query = LogisticsQueries.AccountStatement_Transactions;

            string whereClause2 = (LanriNorApp.IsMultiSiteMode
                ? string.Format("(AccountsFrom.SiteNr={0} OR AccountsTo.SiteNr={0})", Site.CurrentNr)
                : "");

            string whereClause = (String.IsNullOrEmpty(filter)
                ? whereClause2
                : (filter + ((whereClause2.Length == 0) ? "" : " AND " + whereClause2)));

            WTDataSet ds = WTApplication.WTDP.OpenDataset(
                String.IsNullOrEmpty(whereClause)
                    ? string.Format(query, string.Empty)
                    : string.Format(query, "WHERE " + whereClause));

            ObservableCollection<AccountStatementItemModel> accountBalances = new ObservableCollection<AccountStatementItemModel>();
            foreach (DataRow dr in ds.GetRows())
            {
                // Each result row becomes one item, in query order.
                accountBalances.Add(Mapper.Map<DataRow, AccountStatementItemModel>(dr));
            }
            return accountBalances;
        }
        #endregion


        #region ActionView

        /// <summary>
        /// Aktualisiert die MID für die angegebene action
        /// </summary>
        /// <param name="model">Eine Aktion</param>
        public void UpdateMID(ActionModel model)
        {
            // Finds the part by model.UNr and copies the MID of that part's newest action (latest
            // DateStart) for the model's address. If the part or such an action is missing, MID
            // keeps its value.
            ActionPart part = new ActionPart(WTApplication.WTDP, 0, 0);
            part.UNr = model.UNr;
            if (!part.LoadByUNr())
                return;

            string cmdStr = "SELECT MID FROM Actions WHERE Actions.PartID=" + part.ID + " AND Actions.AddressNr=" +
                            model.AddressNr + " ORDER BY Actions.DateStart DESC;";
            DataTable resultTable = WTApplication.WTDP.OpenDataTable(cmdStr);
            if (resultTable.Rows.Count == 0)
                return;
           
            model.MID = WTDataProvider.GetFieldValue<string>(resultTable.Rows[0], "MID");
        }

        /// <summary>
        /// Lädt die aktive Aktion komplett.
        /// </summary>
        /// <param name="model">Eine Action</param>
        public ActionModel LoadAction(ActionModel model)
        {
            // With no active action, the model is returned as passed, even if it is null.
            if (GetActiveAction() == null)
                return model;

            if (model == null)
                model = new ActionModel();

            Action act = new Action(WTApplication.WTDP, GetActiveAction().Value);
            act.FillData(false);

            Commission comm = null;
            if (act.CommissionNr != null)
            {
                comm = new Commission();
                comm.FillData(act.CommissionNr.Value, false);
                model.CommissionCaption = comm.Caption;
            }

            Mapper.Map(act, model);

            WTRoleActionAccounts roleActionAccount = new WTRoleActionAccounts();

            // Looks for the role action account that matches the action type and both accounts.
            // When one matches, its OLE type colour and caption label the view.
            roleActionAccount.ConditionAdd("ActionTypeNr=" + ((int)act.ActionType));
            roleActionAccount.ConditionAdd("AccountNrTo=" + act.AccountNrTo);
            roleActionAccount.ConditionAdd("AccountNrFrom=" + act.AccountNrFrom);

            if (roleActionAccount.Allows())
            {
                model.CaptionColor = System.Drawing.ColorTranslator.FromOle(roleActionAccount.Child().ActionTypeColor);
                model.CaptionText = roleActionAccount.Child().CurrentRoleActionAccount.Caption;
            }

            WTDataSet dataSet =
                WTApplication.WTDP.OpenDataset(
                    WTControls.WTLogistics.LogisticsQueries.Addresses);
            // The address list is rebuilt from scratch, using the first column as the Id and the
            // second as the text.
            model.Addresses.Clear();
            foreach (DataRow dataRow in dataSet.GetRows())
            {
                model.Addresses.Add(new SelectListItem() { Id = int.Parse(dataRow[0].ToString()), Text = dataRow[1].ToString() });
            }

            // Lock rules: a Professional licence unlocks text and price. A planned purchase also
            // unlocks value, MID and address. Other purchases and scraps lock MID and address, and
            // other action types leave those two locks as they were. Without Professional,
            // everything is locked, and ValueLock stays true in every case except a planned
            // purchase.
            model.ValueLock = true;
            if (WTLicense.WTLicenseMode == WTKeyLicense.Professional)
            {
                switch (model.WTActionType)
                {
                    case (int)ActionType.Purchase:
                        if (model.WTActionState == (int)ActionState.Planned)
                        {
                            model.ValueLock = false;
                            model.MIDLock = false;
                            model.AddressLock = false;
                        }
                        else
                        {
                            model.MIDLock = true;
                            model.AddressLock = true;
                        }
                        break;
                    case (int)ActionType.Scrap:
                        model.MIDLock = true;
                        model.AddressLock = true;
                        break;
                }
                model.TextLock = false;
                model.PriceLock = false;
            }
            else
            {
                model.TextLock = true;
                model.MIDLock = true;
                model.AddressLock = true;
                model.PriceLock = true;
            }

            // Exactly one of the three sections is shown for Planned, Active or Done. Any other
            // state hides all three.
            model.PlannedVisibility = model.WTActionState == (int)ActionState.Planned;
            model.ActiveVisibility = model.WTActionState == (int)ActionState.Active;
            model.DoneVisibility = model.WTActionState == (int)ActionState.Done;

            model.CommissionDataVisibility = model.WTActionType == (int)ActionType.Purchase || model.WTActionType == (int)ActionType.Scrap;

            return model;
        }

        /// <summary>
        /// Schreibt die Änderungen in die Datenbank.
        /// </summary>
        /// <param name="model">Eine Aktion</param>
        public void UpdateAction(ActionModel model)
        {
            // Reloads the active action from the database, lays the model values over it and
            // writes it back, then tells observers which action id was modified. An active action
            // must be set.
            WTDataProvider wtdp = WTApplication.WTDP;
            Action action = new Action(wtdp, GetActiveAction().Value);
            action.FillData(false);
            Mapper.Map(model, action);
            action.DBUpdate();
            WTEntityChangeObserver.GetInstance().NotifyActionChanged(action, action.NrAsInt, UpdateMode.ById, EntityState.Modified);
        }

        /// <summary>
        /// Übernehmen der Soll-Buchung bei geplanten Wareneinlagerungen
        /// </summary>
        public void UpdateDebitOnPlannedPurchase(ActionModel model)
        {
            // For a planned purchase the entered value becomes the debit. In every other case
            // Debit is left as it is.
            if (model.WTActionType == (int) ActionType.Purchase && model.WTActionState == (int) ActionState.Planned)
                model.Debit = model.Value;
        }
        #endregion

        #region RoleActionAccountSelectView

        /// <summary>
        /// Fills the selection table with the captions and numbers of the role action accounts for
        /// the active action type and the text filter. GetRoleActionAccounts returns null when
        /// nothing is allowed and its result is used directly here, so InitData must succeed first.
        /// </summary>
        public void LoadData(RoleActionAccountSelectModel model)
        {
            model.TableItems.Clear();
            var readAccounts = GetRoleActionAccounts(model);
            WTDataSet dataSet =
                WTApplication.WTDP.OpenDataset(
                    RoleActionAccountList.GetRoleActionAccountsSelect("RoleActionAccounts.Caption AS Caption, RoleActionAccounts.Nr AS Nr") + readAccounts.SQL());
            dataSet.FillDataset(null);
            model.CaptionForeColor = System.Drawing.ColorTranslator.FromOle(GetRoleActionAccounts(model).Child().ActionTypeColor);
            // RAANums comes from the same query as TableItems, so table row i matches RAANums[i],
            // which SelectRAANr relies on.
            LoadRAAList(model);
            foreach (DataRow dataRow in dataSet.GetRows())
            {
                model.TableItems.Add(new SelectListItem() { Id = int.Parse(dataRow[1].ToString()), Text = dataRow[0].ToString() });
            }
        }

        /// <summary>
        /// Builds a query ordered by caption, limited to the active ActionType and, when TxtFilter
        /// is set, to captions that contain it, with quotes doubled. Returns null when Allows()
        /// reports nothing.
        /// </summary>
        private WTRoleActionAccounts GetRoleActionAccounts(RoleActionAccountSelectModel model)
        {
            var readAccounts = new WTRoleActionAccounts();
            readAccounts.OrderBy = LogisticsSortOrder.Caption;

            readAccounts.ConditionAdd("ActionTypeNr=" + ActiveEntity<ActionType>.KeyValue);
            if (!string.IsNullOrWhiteSpace(model.TxtFilter))
                readAccounts.ConditionAdd("(RoleActionAccounts.Caption Like '%" + model.TxtFilter.Replace("'", "''") + "%')");

            return readAccounts.Allows() ? readAccounts : null;
        }

        /// <summary>
        /// Clears earlier errors and records code 233 when no role action account is available. The
        /// return value tells whether selection can go on.
        /// </summary>
        public bool InitData(RoleActionAccountSelectModel model)
        {

            model.ErrorCodes.Clear();
            if (GetRoleActionAccounts(model) == null)
            {
                model.ErrorCodes.Add(233);
                return false;
            }

            return true;
        }

        public void SetActiveRoleActionAccount(int accountNr)
        {
            ActiveEntity<RoleActionAccount>.KeyValue = accountNr;
        }

        public int? GetActiveRoleActionAccount()
        {
            return ActiveEntity<RoleActionAccount>.KeyValue;
        }

        public void LoadRAAList(RoleActionAccountSelectModel model)
        {
            model.RAANums.Clear();
            WTDataSet data = WTApplication.WTDP.OpenDataset(RoleActionAccountList.GetRoleActionAccountsSelect("RoleActionAccounts.Caption AS Caption, RoleActionAccounts.Nr AS Nr") +
                                                            GetRoleActionAccounts(model).SQL());
            foreach (DataRow dr in data.DefaultTable.Rows)
                model.RAANums.Add(Convert.ToInt32(dr["Nr"]));
        }

        public void SelectRAANr(RoleActionAccountSelectModel model, int index)
        {
            // An index past the end of the list selects 0.
            if(model.RAANums.Count > index)
                model.SelectedRoleActionAccountNr = model.RAANums[index];
            else
                model.SelectedRoleActionAccountNr = 0;
        }
        #endregion
    }
}
