/*
 * Reads the revision history of an entity whose subclass supplies the revisions table, the column
 * linking revisions to the entity, and the related factory and cascade hooks. The latest state
 * comes from the highest-numbered revision row. State codes become display names through the
 * RCStates table, which is read once into a static dictionary shared by all instances. RCState and
 * RCStateName run a fresh query on every read, so each repeated use in a binding costs one
 * database round trip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    public abstract class RevisionedEntity : WTEntity
    {
        public RevisionedEntity()
            : base()
        {
        }

        public RevisionedEntity(WTDataProvider _wtdp, long _activeNr)
            : base(_wtdp, _activeNr)
        {
        }
        public override string DisplayedName
        {
            get
            {
                return GetRevisionEntityName();
            }
        }

        public abstract string GetRevisionEntityName();

        public abstract string GetRevisionEntityDescription();

        public abstract RevisionBase GetRevisionInstance(WTDataProvider wtdp, int nr);

        public abstract string GetRevisionsTableName();

        public abstract string GetRevisionEntityFieldName();

        public abstract bool HasCascaded();

        public abstract DbCommand GetCascadedCommand();

        
        /// <summary>
        /// Returns the last revision state for this entity.
        /// </summary>
        /// <returns>One value from the RevisionStates enumeration.</returns>
        public virtual RevisionStates GetLastRevisionState()
        {
            // Ordering by Revision descending with TOP 1 picks the newest revision's target state;
            // the column is aliased to State so the reader below fetches it by one fixed name
            // whichever table the subclass names.
            string strQuery = string.Format("SELECT TOP 1 ChangeToState AS State FROM {0} WHERE {1}=@Nr ORDER BY Revision DESC;", 
                GetRevisionsTableName(), GetRevisionEntityFieldName());
            using (WTDataSet ds = WTDP.OpenDataset(strQuery, new[] { "@Nr" }, new object[] { Nr }))
            {
                // если ревизий еще нет, то считаем, что состояние ревизии "В разработке"
                if (ds.IsEmpty())
                    return RevisionStates.Edit;
                else
                    return (RevisionStates)ds.GetFieldValueAsInt("State");
            }
        }

        /// <summary>
        /// Filled on the first GetRevisionStateName call, through whatever provider that instance
        /// holds, and never refreshed, so rows added to RCStates later are not seen while the
        /// process runs.
        /// </summary>
        static Dictionary<int, string> RCStateNamesFromRCStatesTable = null;

        /// <summary>
        /// Получает имя состояния ревизии по коду ревизии (берется из таблицы RCStates).
        /// </summary>
        /// <param name="RevisionState"></param>
        /// <returns></returns>
        public string GetRevisionStateName(RevisionStates RevisionState)
        {
            if (RCStateNamesFromRCStatesTable == null)
            {
                RCStateNamesFromRCStatesTable = new Dictionary<int, string>();
                // Each ID is read as a 16-bit value and widened to int, so it matches the
                // RevisionStates code cast at the lookup below; a repeated ID in the table would
                // make Add throw.
                using (WTDataSet RCStatesData = WTDP.OpenDataset("SELECT ID, Name FROM RCStates ORDER BY RCStates.ID"))
                    foreach (DataRow dr in RCStatesData.GetRows())
                        RCStateNamesFromRCStatesTable.Add((int)Convert.ToInt16(dr["ID"]), dr["Name"].ToString());
            }
            string Name;
            // A code with no RCStates row yields an empty string rather than an exception.
            if (RCStateNamesFromRCStatesTable.TryGetValue((int)RevisionState, out Name))
                return Name;
            else
                return string.Empty;
        }

        /// <summary>
        /// Возвращает имя состояния последней ревизии.
        /// </summary>
        /// <returns></returns>
        public string GetLastRevisionStateName()
        {
            return GetRevisionStateName(GetLastRevisionState());
        }

        public string GetLastRevisionStateAbbreviation()
        {
            // Takes the first letter of the state name, upper-cased with the invariant culture,
            // e.g. a name "edit" gives "E"; an unknown code gives an empty string.
            string RCStateName = GetRevisionStateName(GetLastRevisionState());
            if (!string.IsNullOrEmpty(RCStateName))
                return RCStateName.Substring(0, 1).ToUpperInvariant();
            else
                return string.Empty;
        }

        public string RCStateName
        {
            get
            {
                return GetLastRevisionStateName();
            }
        }

        public RevisionStates RCState
        {
            get
            {
                return GetLastRevisionState();
            }
        }

        /// <summary>
        /// Returns query.
        /// </summary>
        /// <returns></returns>
        public virtual string GetMaxRevisionQuery()
        {
            return string.Format("SELECT {0}, Max(Revision) AS MaxRevision FROM {1} WHERE {0}={2} GROUP BY {0};",
                GetRevisionEntityFieldName(), GetRevisionsTableName(), Nr);
        }

        /// <summary>
        /// Returns the current maximal revision number in RevisionTable for current entity.
        /// </summary>
        /// <returns></returns>
        public virtual int GetMaxRevision()
        {
            // A GROUP BY over no rows returns no row, so an entity without revisions reports 1,
            // the same as one whose only revision is 1.
            using (WTDataSet ds = WTDP.OpenDataset(GetMaxRevisionQuery()))
                if (ds.IsEmpty())
                    return 1;
                else
                    return ds.GetFieldValueAsInt("MaxRevision");
        }
    }
}
