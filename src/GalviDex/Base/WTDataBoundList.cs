using System.Collections.ObjectModel;
using System.Data;

namespace GalviDex.Base
{
    /// <summary>
    /// The records of a query as data-bound items. Add keeps an item in memory only, DBAdd inserts
    /// it too, Remove deletes its record as well.
    /// </summary>
    public class WTDataBoundList<T> : Collection<T>
        where T : WTDataBound, new()
    {
        public WTDataBoundList(WTDataProvider wtdp)
        {
            WTDP = wtdp;
        }

        public WTDataProvider WTDP { get; set; }

        public virtual string ItemTableName
        {
            get { return new T().TableName; }
        }

        protected virtual string GetQuery()
        {
            return new T { WTDP = WTDP }.GetSelectAllQuery();
        }

        /// <summary>
        /// The @ parameters that GetQuery's SQL names, and their values.
        /// </summary>
        protected virtual string[] QueryParameterNames
        {
            get { return null; }
        }

        protected virtual object[] QueryParameterValues
        {
            get { return null; }
        }

        public virtual T GetItemInstance()
        {
            return new T { WTDP = WTDP };
        }

        public void Load()
        {
            Clear();
            using (WTDataSet ds = WTDP.OpenDataset(GetQuery(), QueryParameterNames, QueryParameterValues))
                foreach (DataRow dr in ds.GetRows())
                {
                    T item = GetItemInstance();
                    item.FillDataFromSource(dr);
                    item.Changed = false;
                    Add(item);
                }
        }

        public void DBAdd(T item)
        {
            item.DBInsert();
            if (!Contains(item))
                Add(item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].DBDelete();
            base.RemoveItem(index);
        }
    }
}
