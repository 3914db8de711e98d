/*
 * Service contract behind the account screens. Most members fill or update a model passed in
 * instead of returning a new one. Paired Set and Get members exchange the active action and the
 * role-action account as integer ids.
 */
namespace LanriNor.Business.Interfaces
{
    using System.Collections.ObjectModel;
    using Models;

    public interface IAccountService
    {
        // Zur Forderungsbewegungen - Einstiegsmaske
        void UpdateViewModel(AccountBalancePartModel model);

        void UpdateByInitialPartId(AccountBalancePartModel model);

        // Forderungsbewegungen Kontoauszug anzeigen...
        AccountStatementModel GetAccountStatementModel();

        ObservableCollection<AccountStatementItemModel> LoadTransactions(AccountStatementModel model);

        void SetActiveAccount(int id);

        void SetActiveAction(int id);

        /// <summary>
        /// The result is nullable, so callers must handle the case where no id comes back.
        /// </summary>
        int? GetActiveAction();

        ActionModel LoadAction(ActionModel model);

        void UpdateAction(ActionModel model);

        // Rollen - Aktionen - BNr
        void SetActiveRoleActionAccount(int accountNr);

        int? GetActiveRoleActionAccount();

        void LoadRAAList(RoleActionAccountSelectModel model);

        void LoadData(RoleActionAccountSelectModel model);

        /// <summary>
        /// Unlike the other model-filling members, this returns a bool, so callers can branch on
        /// its outcome.
        /// </summary>
        bool InitData(RoleActionAccountSelectModel model);

        void ResetModel(AccountBalancePartModel model);

        void UpdateMID(ActionModel model);

        void UpdateDebitOnPlannedPurchase(ActionModel model);
    }
}
