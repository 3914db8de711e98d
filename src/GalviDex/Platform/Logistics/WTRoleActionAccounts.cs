/*
 * Builds a filter over role-action-account rows and loads the matches. The filter keeps rows whose
 * source account is on the current site, whose target account is on a licensed site, and whose
 * role is one of the current user's. Allows reloads and reports whether anything matched. Child
 * returns a loaded instance for the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;


namespace GalviDex.Platform.Logistics
{
    public class WTRoleActionAccounts
    {
        public readonly RoleActionAccountList CurrentRoleActionAccountList;
        private readonly List<string> mConditions;

        public WTRoleActionAccounts()
        {
            CurrentRoleActionAccountList = new RoleActionAccountList(WTApplication.WTDP);
            mConditions = new List<string>();
            ConditionAdd_CurrentSite();
            ConditionAdd_LicencedSites();
            ConditionAdd_RolesByUser();
        }

        private void ConditionAdd_LicencedSites()
        {
            // The clause from Site is qualified with the to_acc alias by prefixing it.
            mConditions.Add("to_acc." + Site.LicensedSitesSqlWhere(false));
        }

        public void ConditionAdd(string Condition)
        {
            // Conditions containing "%%" are dropped without notice.
            if (!Condition.Contains("%%"))
            {
                mConditions.Add(Condition);
            }
        }


        private void ConditionAdd_CurrentSite()
        {
            mConditions.Add("frm_acc." + Site.CurrentSiteSQLWhere(false));
        }

        private void ConditionAdd_RolesByUser()
        {
            // Roles 3 and 5 give "(UserRoleId=3 OR UserRoleId=5)"; a user with no roles gets a
            // comparison against -1.
            var conStr = ZendaViaApplication.appUser.AppUserRoles.Count > 0 ? string.Join(" OR ", ZendaViaApplication.appUser.AppUserRoles.Select(role => string.Format("UserRoleId={0}", role.UserRoleId))) : "(UserRoleId =-1)";
            mConditions.Add(string.Format("({0})", conStr));
        }

        public LogisticsSortOrder OrderBy { get; set; }

        /// <summary>
        /// Returns only the WHERE and ORDER BY text, used as the list's Filter. Sort orders other
        /// than ID and Caption add no ORDER BY.
        /// </summary>
        public string SQL()
        {
            var cleanCondition = " WHERE " + string.Join(" AND ", mConditions.Select(c => "(" + c + ")").ToArray());

            var orderBy = string.Empty;
            switch (OrderBy)
            {
                case LogisticsSortOrder.ID:
                    orderBy = " Order by RoleActionAccounts.Nr";
                    break;
                case LogisticsSortOrder.Caption:
                    orderBy = " Order by RoleActionAccounts.Caption";
                    break;
            }
            return cleanCondition + orderBy;
        }

        /// <summary>
        /// Runs a fresh query on every call.
        /// </summary>
        public bool Allows()
        {
            Load();
            return CurrentRoleActionAccountList.Count > 0;
        }

        public void Load()
        {
            CurrentRoleActionAccountList.Filter = SQL();
            CurrentRoleActionAccountList.Load();
        }

        public int? ChildID
        {
            get
            {
                // Reads the first row of the last load; null when nothing matched.
                return CurrentRoleActionAccountList.Count == 0
                       ? (int?)null
                       : Convert.ToInt32(CurrentRoleActionAccountList[0].Nr);
            }
        }

        public WTRoleActionAccount Child()
        {
            return CurrentRoleActionAccountList.Count == 0
                   ? null
                   : WTRoleActionAccount.GetLoadedInstance(ChildID);
        }

        public override string ToString()
        {
            // Placeholders are out of order on purpose: name, count, then conditions, as in
            // "WTRoleActionAccounts(2): a && b".
            return string.Format("{0}({2}): {1}", GetType().Name, string.Join(" && ", mConditions), CurrentRoleActionAccountList.Count);
        }
    }
}
