/*
 * Maps an object to one row of its table by reflection: the constructor reads [DBTable], and
 * DBMeta builds the field list once per runtime type and caches it for every instance. Insert,
 * update and delete commands are built lazily, once per instance, from that list. DBInsert,
 * DBUpdate and DBDelete copy the current property values into the command's parameters, then Write
 * runs it through WTDP and resets Changed. Loading runs through FillData or Exists, then
 * OpenOwnRecord, then FillDataFromSource. WTDP must be set before any command or query is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GalviDex.Base
{
    /// <summary>
    /// An object that is one row of the table its [DBTable] names, with a column per [DBField*]
    /// property. It writes its row through commands that take every value as a parameter.
    /// </summary>
    public abstract class WTDataBound : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances and threads and keyed by the runtime type, so the lock in DBMeta
        /// guards every read and add.
        /// </summary>
        private static readonly Dictionary<Type, WTDataBoundMetaDescriptor> metas = new Dictionary<Type, WTDataBoundMetaDescriptor>();
        private readonly DBTableAttribute table;
        /// <summary>
        /// Built on first use and reused for every later write by this instance; only parameter
        /// values change between runs.
        /// </summary>
        private DbCommand insertCommand, updateCommand, deleteCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public WTDataBound()
        {
            // The inherit flag lets a subclass use the [DBTable] of its base class.
            table = (DBTableAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DBTableAttribute), true);
            EntityName = GetType().Name;
        }

        public WTDataBound(WTDataProvider wtdp)
            : this()
        {
            WTDP = wtdp;
        }

        public WTDataProvider WTDP { get; set; }
        public string TableName { get { return table.TableName; } }
        public string KeyName { get { return table.KeyName; } }
        public string EntityName { get; set; }
        /// <summary>
        /// True after a property change or a write that changed rows; false after loading.
        /// </summary>
        public bool Changed { get; set; }

        /// <summary>
        /// The descriptor gets these names only once per type, when DBMeta first builds it;
        /// compound-key subclasses override this to split KeyName.
        /// </summary>
        protected virtual string[] KeyNames
        {
            get { return new[] { KeyName }; }
        }

        public WTDataBoundMetaDescriptor DBMeta
        {
            get
            {
                lock (metas)
                {
                    WTDataBoundMetaDescriptor meta;
                    // The first instance of a type fixes its descriptor, so KeyNames must give the
                    // same names for every instance of a type.
                    if (!metas.TryGetValue(GetType(), out meta))
                        metas.Add(GetType(), meta = new WTDataBoundMetaDescriptor(GetType(), KeyNames));
                    return meta;
                }
            }
        }

        public virtual string DisplayedName
        {
            get { return EntityName; }
        }

        public static WTDataProvider GetWTDataProvider()
        {
            return WTDataProvider.GetDefaultInstance();
        }

        protected void OnPropertyChanged(string name)
        {
            // Set before the event is raised, so handlers already see Changed as true.
            Changed = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private string KeyWhere
        {
            // Keys Site and Nr give "Site=@Site AND Nr=@Nr".
            get { return string.Join(" AND ", DBMeta.KeyFields.Select(f => f.Name + "=" + WTDataBoundMetaDescriptor.FieldNameToParamName(f.Name))); }
        }

        private DbCommand CreateCommand(string sql, IEnumerable<WTDataBoundField> fields)
        {
            // Materialised because the fields are enumerated twice, once for the names and once
            // for the types, and the two passes must match.
            fields = fields.ToList();
            // With null values, every parameter starts as DBNull, so each parameter's DbType is
            // then set from the field's attribute rather than inferred. No connection is attached
            // here; WTDP attaches one when the command runs.
            DbCommand cmd = WTDP.GetCommand(sql, fields.Select(f => WTDataBoundMetaDescriptor.FieldNameToParamName(f.Name)).ToArray(), null, false);
            foreach (WTDataBoundField f in fields)
                cmd.Parameters[WTDataBoundMetaDescriptor.FieldNameToParamName(f.Name)].DbType = f.Attribute.DbType;
            return cmd;
        }

        public DbCommand InsertCommand
        {
            get
            {
                // Both lists come from the same Fields order, so the columns and parameters line
                // up. Fields Nr (key) and Name give "INSERT INTO T (Nr, Name) VALUES (@Nr,
                // @Name);".
                return insertCommand ?? (insertCommand = CreateCommand(string.Format("INSERT INTO {0} ({1}) VALUES ({2});", TableName,
                    DBMeta.GetFieldsAsString("", true, true), DBMeta.GetFieldsAsString("@", true, true)), DBMeta.Fields));
            }
        }

        public DbCommand UpdateCommand
        {
            get
            {
                // Key columns appear only in the WHERE clause, but a parameter is still made for
                // every field.
                return updateCommand ?? (updateCommand = CreateCommand(string.Format("UPDATE {0} SET {1} WHERE {2};", TableName,
                    string.Join(", ", DBMeta.Fields.Where(f => !f.IsKey).Select(f => f.Name + "=" + WTDataBoundMetaDescriptor.FieldNameToParamName(f.Name))), KeyWhere), DBMeta.Fields));
            }
        }

        public DbCommand DeleteCommand
        {
            get
            {
                // Only the key parameters exist on this command.
                return deleteCommand ?? (deleteCommand = CreateCommand(string.Format("DELETE FROM {0} WHERE {1};", TableName, KeyWhere), DBMeta.KeyFields));
            }
        }

        public void AssignValueToCommandParameter(DbCommand cmd, string fieldName, object value)
        {
            // A null value becomes DBNull, so the column gets SQL NULL.
            cmd.Parameters[WTDataBoundMetaDescriptor.FieldNameToParamName(fieldName)].Value = value ?? DBNull.Value;
        }

        /// <summary>
        /// Gives each parameter of the command the value of its field.
        /// </summary>
        public void AssignValuesToCommandParameters(DbCommand cmd)
        {
            // The Contains check lets this one loop fill any of the three commands; for the delete
            // command it sets only the key parameters.
            foreach (WTDataBoundField f in DBMeta.Fields)
                if (cmd.Parameters.Contains(WTDataBoundMetaDescriptor.FieldNameToParamName(f.Name)))
                    AssignValueToCommandParameter(cmd, f.Name, f.GetValue(this));
        }

        protected virtual void AssignValuesToInsertParameters()
        {
            AssignValuesToCommandParameters(InsertCommand);
        }

        protected virtual void AssignValuesToDeleteParameters()
        {
            AssignValuesToCommandParameters(DeleteCommand);
        }

        public void SetKeyValue(long value)
        {
            // Single throws for a compound key; SetValue converts the long to the property's type.
            DBMeta.KeyFields.Single().SetValue(this, value);
        }

        public int GetLastKey()
        {
            // An empty table gives 0, so WTDataBoundWithNumNoAutoKey numbers its first record 1.
            return GetLastKey(null, true, null, null, false);
        }

        /// <summary>
        /// The highest value of the field (by default the auto-increment column, else the key),
        /// read on the given connection and transaction, which it commits when asked to. An empty
        /// table gives 0 when emptyAsZero, else WTRecordNotFoundException.
        /// </summary>
        public int GetLastKey(string fieldName, bool emptyAsZero, DbConnection conn, DbTransaction transact, bool commit = false)
        {
            // The column is chosen in this order: fieldName, then the auto-increment column, then
            // the single key, which throws for a compound key.
            string sql = string.Format("SELECT MAX({0}) FROM {1};", fieldName ?? table.AutoIncrementName ?? DBMeta.KeyFields.Single().Name, TableName);
            // With a null conn, WTDP runs the query on a connection of its own. BIGINT results
            // that fit an int come back as int.
            object last = WTDP.ExecuteScalar(WTDP.GetCommand(sql, null, null, false), conn, transact);
            // commit requires a non-null transaction.
            if (commit)
                transact.Commit();
            if (last is DBNull && !emptyAsZero)
                throw new WTRecordNotFoundException(string.Format("No records is found in {0} table.", TableName));
            // Convert.ToInt32 throws OverflowException for a maximum beyond the int range.
            return last is DBNull ? 0 : Convert.ToInt32(last);
        }

        public virtual string GetSelectAllQuery()
        {
            // Key fields are included even when not selectable, because the IsKey test comes first
            // in GetFieldsAsString.
            return string.Format("SELECT {0} FROM {1};", DBMeta.GetFieldsAsString("", true, false), TableName);
        }

        private WTDataSet OpenOwnRecord()
        {
            List<WTDataBoundField> keys = DBMeta.KeyFields.ToList();
            // The key's current property values are the query parameters, so set the key before
            // calling FillData or Exists.
            return WTDP.OpenDataset(string.Format("SELECT {0} FROM {1} WHERE {2};", DBMeta.GetFieldsAsString("", true, false), TableName, KeyWhere),
                keys.Select(f => WTDataBoundMetaDescriptor.FieldNameToParamName(f.Name)).ToArray(), keys.Select(f => f.GetValue(this)).ToArray());
        }

        /// <summary>
        /// Loads the record of the key's current value; a missing record throws
        /// WTRecordNotFoundException unless beQuiet, which leaves the values as they are.
        /// </summary>
        public virtual void FillData(bool beQuiet)
        {
            using (WTDataSet ds = OpenOwnRecord())
            {
                if (ds.IsEmpty())
                {
                    if (beQuiet)
                        return;
                    throw new WTRecordNotFoundException(string.Format("{0} is not found in {1} table.", this, TableName));
                }
                FillDataFromWTDataSet(ds);
            }
            // When beQuiet returns early on a missing record, Changed keeps its previous value.
            Changed = false;
        }

        /// <summary>
        /// Returns true if the record of the key is in the table, and loads it if asked to.
        /// </summary>
        public virtual bool Exists(bool fillDataIfExists = true)
        {
            using (WTDataSet ds = OpenOwnRecord())
            {
                if (ds.IsEmpty())
                    return false;
                // Unlike FillData, this leaves Changed as it was, even when it loads the record.
                if (fillDataIfExists)
                    FillDataFromWTDataSet(ds);
                return true;
            }
        }

        protected virtual void FillDataFromWTDataSet(WTDataSet wtds)
        {
            // Only the first row of the default table is read.
            FillDataFromWTDataSet(wtds.GetDefaultTable().Rows[0]);
        }

        protected void FillDataFromWTDataSet(DataRow dr)
        {
            FillDataFromSource(dr);
        }

        /// <summary>
        /// Sets every field whose column the row holds.
        /// </summary>
        public virtual void FillDataFromSource(DataRow dr)
        {
            // Fields whose column the row lacks keep their current values. A NULL column becomes
            // the field's DefaultValue through SetValue.
            foreach (WTDataBoundField f in DBMeta.Fields)
                if (dr.Table.Columns.Contains(f.Name))
                    f.SetValue(this, dr[f.Name]);
        }

        public virtual int DBInsert()
        {
            AssignValuesToInsertParameters();
            // Returns the affected row count; a key numbered by the database is not read back
            // here.
            return Write(InsertCommand);
        }

        public virtual int DBUpdate()
        {
            AssignValuesToCommandParameters(UpdateCommand);
            return Write(UpdateCommand);
        }

        public virtual int DBDelete()
        {
            AssignValuesToDeleteParameters();
            return Write(DeleteCommand);
        }

        private int Write(DbCommand cmd)
        {
            // With no connection given, each write opens and releases its own connection, so no
            // transaction spans two writes.
            int res = WTDP.ExecuteNonQuery(cmd, null, null);
            // Reset after every executed write, whatever the returned row count.
            Changed = false;
            return res;
        }
    }
}
