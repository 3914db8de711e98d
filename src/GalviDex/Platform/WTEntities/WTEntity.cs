using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Basic entity of database
    /// </summary>
    [DBTable("", KeyName = "ID")]
    public abstract class WTEntity : WTDataBound
    {
        /// <summary>
        /// Represents DBKey. Always below comes overhead is equals Nr, but can't be copied to new record, because key fields
        /// can't be updated!
        /// Though the key in the DB really uses the int type, the type of this property is long for overhead things like tools with Nr=long.MAX_VALUE.
        /// Public, because form should have a direct access to this property.
        /// </summary>
        [DBFieldLong("Nr", Selectable = false, Copyable = false)]
        public virtual long Nr { get; set; }

        public int NrAsInt
        {
            get
            {
                // Throws OverflowException when Nr exceeds the int range, e.g. a record using
                // long.MaxValue.
                return Convert.ToInt32(Nr);
            }
            set
            {
                Nr = value;
            }
        }


        public WTEntity()
            : base()
        {
        }

        public WTEntity(WTDataProvider _wtdp)
            : base(_wtdp)
        {
        }

        public WTEntity(WTDataProvider _wtdp, long activeNr)
            : base(_wtdp)
        {
            Nr = activeNr;
        }

        /// <summary>
        /// Fills all the data in the object including related data.
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="beQuiet"></param>
        public virtual void FillData(long nr, bool beQuiet)
        {
            Nr = nr;
            FillData(beQuiet);
        }

        public override string GetSelectAllQuery()
        {
            return string.Format("SELECT {2}, {0} FROM {1} ORDER BY {2};", DBMeta.GetFieldsAsString("", false, false), TableName, KeyName);
        }

        /// <summary>
        /// Returns true if the record with the specified ID is present in the table.
        /// </summary>
        public virtual bool RecordExists(int nr)
        {
            object varCnt = WTDP.ExecuteScalar(string.Format("SELECT COUNT({1}) AS cnt FROM {0} WHERE (({1}=@Nr));", TableName, KeyName),
                new[] { "@Nr" },
                new object[] { nr });
            // The cast assumes the provider returns COUNT as a boxed int; another numeric type
            // would fail the unboxing.
            return (int)varCnt > 0;
        }

        /// <summary>
        /// Returns number of the first record in the enitity table.
        /// </summary>
        /// <returns></returns>
        public int GetFirstNr()
        {
            return GetFirstNr(WTDP, TableName, KeyName);
        }

        public static int GetFirstNr(WTDataProvider wtdp, string tableName, string keyName = "Nr")
        {
            // TOP 1 without ORDER BY, so which record's number is returned is up to the database.
            return GetSomeNr(wtdp, "TOP 1 {0}", tableName, keyName);
        }

        /// <summary>
        /// Returns the minimal number in the entity table.
        /// </summary>
        /// <returns></returns>
        public int GetMinNr()
        {
            return GetMinNr(WTDP, TableName, KeyName);
        }

        public static int GetMinNr(WTDataProvider wtdp, string tableName, string keyName = "Nr")
        {
            return GetSomeNr(wtdp, "MIN({0})", tableName, keyName);
        }

        /// <summary>
        /// Returns the max number in the entity table.
        /// </summary>
        /// <returns></returns>
        public int GetMaxNr()
        {
            return GetMaxNr(WTDP, TableName, KeyName);
        }

        public static int GetMaxNr(WTDataProvider wtdp, string tableName, string keyName = "Nr")
        {
            return GetSomeNr(wtdp, "MAX({0})", tableName, keyName);
        }

        public static int GetSomeNr(WTDataProvider wtdp, string selectString, string tableName, string keyName = "Nr")
        {
            selectString = string.Format(selectString, keyName);
            object varCnt = wtdp.ExecuteScalar(string.Format("SELECT {0} FROM {1};", selectString, tableName));
            // MIN and MAX on an empty table give DBNull and TOP 1 gives null; both are reported as
            // no records found.
            if ((varCnt == null) || (DBNull.Value == varCnt))
                throw new WTRecordNotFoundException(string.Format("No records is found in {0} table.", tableName));
            else
                return Convert.ToInt32(varCnt);
        }

        public override int DBInsert()
        {
            int newNr = 0;
            int res;
            // Parameters are filled before the transaction so the insert uses the current property
            // values.
            AssignValuesToInsertParameters();
            DbConnection conn = WTDP.GetConnection(true);
            DbTransaction transact = conn.BeginTransaction();

            try
            {
                res = WTDP.ExecuteNonQuery(InsertCommand, conn, transact);
                Changed = (res > 0);
                // The key is read inside the same transaction, so the number assigned by this
                // insert is obtained.
                newNr = GetLastKey(null, true, conn, transact, true);
            }
            catch
            {
                transact.Rollback();
                throw;
            }
            finally
            {
                WTDP.ReleaseConnection(conn);
            }
            // Nr is set only after the insert has succeeded; a failure rethrows and leaves Nr
            // unchanged.
            Nr = newNr;
            return res;
        }

        protected override void AssignValuesToDeleteParameters()
        {
            DeleteCommand.Parameters[WTDataBoundMetaDescriptor.FieldNameToParamName(KeyName)].Value = Nr;
        }

        public override string ToString()
        {
            return string.Format("{0}: Nr={1}", GetType().Name, Nr);
        }


        /// <summary>
        /// Fills entity data in the foreign entity record that is related to this record by the some FK field.
        /// References entity can be anything that is derived from WTEntity.
        /// Method determines the need for re-filling entity by comparing CurNr (Nr in foreign record from last loading of the selRecord)
        /// and FK in the selRecord.
        /// </summary>
        public static T GetForeignRelation<T>(WTDataProvider wtdp, int? id, ref T entity)
            where T : WTEntity, new()
        {
            // A null or zero id clears the entity; a differing id replaces it with a newly loaded
            // one; an equal id keeps the cached instance without reloading.
            if (id.GetValueOrDefault() == 0)
                entity = null;
            else if ((entity == null) || (id != entity.Nr))
            {
                entity = new T { WTDP = wtdp, Nr = (long)id };
                entity.FillData(false);
            }
            return entity;
        }
    }
}
