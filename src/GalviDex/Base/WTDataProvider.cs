using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using MySqlConnector;

namespace GalviDex.Base
{
    /// <summary>
    /// Reads and writes the database named in WTDataProvider.cfg beside the program: lines
    /// Key=Value with DataSourceType and ConnectionType (names of the DataSourceTypes and
    /// ConnectionTypes values) and ConnectionString. The MSSQL data source is served by MariaDB
    /// over the SQLClient connection type. Values go in as named @ parameters.
    /// </summary>
    public class WTDataProvider
    {
        public const string SettingsFileName = "WTDataProvider.cfg";
        private static WTDataProvider defaultInstance;
        private readonly string connectionString;
        private Version version;

        public WTDataProvider(DataSourceTypes dataSourceType, ConnectionTypes connectionType, string connectionString)
        {
            if (connectionType != ConnectionTypes.SQLClient)
                throw new NotSupportedException(string.Format("Connection type {0} is not available here.", connectionType));
            DataSourceType = dataSourceType;
            this.connectionString = connectionString;
        }

        public DataSourceTypes DataSourceType { get; private set; }

        /// <summary>
        /// The provider of the settings file in the program folder, made on first use.
        /// </summary>
        public static WTDataProvider GetDefaultInstance()
        {
            if (defaultInstance == null)
            {
                Dictionary<string, string> settings = File.ReadAllLines(Path.Combine(WTIO.ApplicationRootDirectory, SettingsFileName))
                    .Where(l => l.Contains("=") && !l.TrimStart().StartsWith("#"))
                    .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
                defaultInstance = new WTDataProvider((DataSourceTypes)Enum.Parse(typeof(DataSourceTypes), settings["DataSourceType"]),
                    (ConnectionTypes)Enum.Parse(typeof(ConnectionTypes), settings["ConnectionType"]), settings["ConnectionString"]);
            }
            return defaultInstance;
        }

        /// <summary>
        /// The version of the database's structure (table DBVersion).
        /// </summary>
        public Version Version
        {
            get { return version ?? (version = new Version(ExecuteScalar("SELECT Version FROM DBVersion").ToString())); }
        }

        /// <summary>
        /// The SQL of this data source's dialect.
        /// </summary>
        public WTGenericQueryProvider GetQuery
        {
            get
            {
                if (DataSourceType == DataSourceTypes.MSAccess)
                    return new WTOleDbDialectQueryProvider();
                return new WTMSSQLDialectQueryProvider();
            }
        }

        /// <summary>
        /// A new connection, opened if asked; unpooled, it is really closed on release.
        /// </summary>
        public DbConnection GetConnection(bool open, bool pooled = true)
        {
            var conn = new MySqlConnection(pooled ? connectionString : connectionString + ";Pooling=false");
            if (open)
                conn.Open();
            return conn;
        }

        public void ReleaseConnection(DbConnection conn, DbTransaction transact = null)
        {
            transact?.Dispose();
            conn.Dispose();
        }

        /// <summary>
        /// A command with a parameter per name, set to its value (null as NULL); withConnection
        /// gives it an opened connection of its own, which the caller releases.
        /// </summary>
        public DbCommand GetCommand(string sql, string[] names, object[] values, bool withConnection)
        {
            var cmd = new MySqlCommand(sql);
            for (int i = 0; names != null && i < names.Length; i++)
                cmd.Parameters.AddWithValue(names[i], values == null ? DBNull.Value : values[i] ?? DBNull.Value);
            if (withConnection)
                cmd.Connection = (MySqlConnection)GetConnection(true);
            return cmd;
        }

        /// <summary>
        /// Runs the command on the connection and transaction given, or on a connection of its own
        /// when none is given.
        /// </summary>
        private T Execute<T>(DbCommand cmd, DbConnection conn, DbTransaction transact, Func<DbCommand, T> run)
        {
            bool own = conn == null && cmd.Connection == null;
            if (conn != null)
                cmd.Connection = conn;
            else if (own)
                cmd.Connection = GetConnection(true);
            cmd.Transaction = transact;
            try
            {
                return run(cmd);
            }
            finally
            {
                if (own)
                {
                    ReleaseConnection(cmd.Connection);
                    cmd.Connection = null;
                }
            }
        }

        /// <summary>
        /// Runs the command and commits the transaction if asked; returns the rows affected.
        /// </summary>
        public int ExecuteNonQuery(DbCommand cmd, DbConnection conn, DbTransaction transact, bool commit = false)
        {
            int res = Execute(cmd, conn, transact, c => c.ExecuteNonQuery());
            if (commit && transact != null)
                transact.Commit();
            return res;
        }

        /// <summary>
        /// The first column of the first row, null when there is no row. A whole number that fits
        /// an int comes as int, as SQL Server gives COUNT (MariaDB gives it as BIGINT).
        /// </summary>
        public object ExecuteScalar(DbCommand cmd, DbConnection conn, DbTransaction transact)
        {
            object res = Execute(cmd, conn, transact, c => c.ExecuteScalar());
            if (res is long && (long)res >= int.MinValue && (long)res <= int.MaxValue)
                return (int)(long)res;
            return res;
        }

        public object ExecuteScalar(string sql, string[] names = null, object[] values = null)
        {
            return ExecuteScalar(GetCommand(sql, names, values, false), null, null);
        }

        public WTDataSet OpenDataset(string sql, string[] names = null, object[] values = null)
        {
            var ds = new DataSet();
            Execute(GetCommand(sql, names, values, false), null, null, c => new MySqlDataAdapter((MySqlCommand)c).Fill(ds));
            return new WTDataSet(ds);
        }

        /// <summary>
        /// The column's value as T; NULL gives T's default.
        /// </summary>
        public static T GetFieldValue<T>(DataRow dr, string column)
        {
            object value = dr[column];
            if (value is DBNull)
                return default(T);
            return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture);
        }

        public static int GetFieldValueAsInt(DataRow dr, string column)
        {
            return GetFieldValue<int>(dr, column);
        }

        public static int? GetFieldValueAsNullableInt(DataRow dr, string column)
        {
            return GetFieldValue<int?>(dr, column);
        }

        public static short GetFieldValueAsShort(DataRow dr, string column)
        {
            return GetFieldValue<short>(dr, column);
        }

        public static bool GetFieldValueAsBool(DataRow dr, string column)
        {
            return GetFieldValue<bool>(dr, column);
        }

        public static float GetFieldValueAsFloat(DataRow dr, string column)
        {
            return GetFieldValue<float>(dr, column);
        }

        public static string GetFieldValueAsString(DataRow dr, string column)
        {
            return GetFieldValue<string>(dr, column);
        }

        /// <summary>
        /// NULL gives WTConst.DATETIME_MIN_VALUE.
        /// </summary>
        public static DateTime GetFieldValueAsDateTime(DataRow dr, string column)
        {
            return dr[column] is DBNull ? WTConst.DATETIME_MIN_VALUE : GetFieldValue<DateTime>(dr, column);
        }
    }
}
