/*
 * Wraps the DataSet that WTDataProvider.OpenDataset fills and reads only its first table: the rows
 * to iterate, whether there are any, and an int from the first row. Dispose releases the DataSet,
 * so callers hold it in a using block, as WTDataBoundList.Load does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalviDex.Base
{
    /// <summary>
    /// The rows a query returned (its first table).
    /// </summary>
    public class WTDataSet : IDisposable
    {
        private readonly DataSet dataSet;

        public WTDataSet(DataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        public DataTable GetDefaultTable()
        {
            return dataSet.Tables[0];
        }

        public bool IsEmpty()
        {
            return GetDefaultTable().Rows.Count == 0;
        }

        public IEnumerable<DataRow> GetRows()
        {
            return GetDefaultTable().Rows.Cast<DataRow>();
        }

        /// <summary>
        /// The column's value in the first row.
        /// </summary>
        public int GetFieldValueAsInt(string column)
        {
            // Rows[0] throws on an empty result, so check IsEmpty first; a NULL in the column
            // reads as 0 through GetFieldValue<int>.
            return WTDataProvider.GetFieldValueAsInt(GetDefaultTable().Rows[0], column);
        }

        public void Dispose()
        {
            dataSet.Dispose();
        }
    }
}
