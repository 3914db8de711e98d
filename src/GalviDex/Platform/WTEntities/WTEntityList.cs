using System.Data;
using System.Linq;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Entities of one table: all of them, or those that a link table ties to an owner row (with
    /// notLinked, those it does not tie to it). DBAdd, DBRemove and Exist write and read the link
    /// rows of the owner, not the entities' own rows.
    /// </summary>
    public class WTEntityList<T> : WTDataBoundList<T>
        where T : WTDataBound, new()
    {
        private readonly string linkTable, ownerKey;
        private readonly bool notLinked;

        public WTEntityList(WTDataProvider wtdp, string linkTable = null, string ownerKey = null, int ownerId = 0, bool notLinked = false)
            : base(wtdp)
        {
            this.linkTable = linkTable;
            this.ownerKey = ownerKey;
            this.notLinked = notLinked;
            OwnerId = ownerId;
        }

        public int OwnerId { get; set; }

        protected override string GetQuery()
        {
            T item = new T();
            string where = linkTable == null ? "" : string.Format(" WHERE {0} {1}IN (SELECT {0} FROM {2} WHERE {3}=@OwnerId)",
                item.KeyName, notLinked ? "NOT " : "", linkTable, ownerKey);
            return string.Format("SELECT {0} FROM {1}{2} ORDER BY {3};", item.DBMeta.GetFieldsAsString("", true, false), item.TableName, where, item.KeyName);
        }

        protected override string[] QueryParameterNames
        {
            get { return new[] { "@OwnerId" }; }
        }

        protected override object[] QueryParameterValues
        {
            get { return new object[] { OwnerId }; }
        }

        /// <summary>
        /// Loads the entities of the owner given.
        /// </summary>
        public void Load(int ownerId)
        {
            OwnerId = ownerId;
            Load();
        }

        private object ExecuteOnLink(string sql, WTDataBound item)
        {
            return WTDP.ExecuteScalar(string.Format(sql, linkTable, ownerKey, item.KeyName), new[] { "@OwnerId", "@ItemId" },
                new[] { OwnerId, item.DBMeta.KeyFields.Single().GetValue(item) });
        }

        public bool Exist(WTDataBound item)
        {
            return (int)ExecuteOnLink("SELECT COUNT(*) FROM {0} WHERE {1}=@OwnerId AND {2}=@ItemId;", item) > 0;
        }

        public void DBAdd(WTDataBound item)
        {
            ExecuteOnLink("INSERT INTO {0} ({1}, {2}) VALUES (@OwnerId, @ItemId);", item);
        }

        public void DBRemove(WTDataBound item)
        {
            ExecuteOnLink("DELETE FROM {0} WHERE {1}=@OwnerId AND {2}=@ItemId;", item);
        }

        /// <summary>
        /// The entity whose column holds the value, or null.
        /// </summary>
        public static T GetItemBy(WTDataProvider wtdp, string column, object value)
        {
            T item = new T { WTDP = wtdp };
            using (WTDataSet ds = wtdp.OpenDataset(string.Format("SELECT {0} FROM {1} WHERE {2}=@Value;", item.DBMeta.GetFieldsAsString("", true, false), item.TableName, column),
                new[] { "@Value" }, new[] { value }))
            {
                if (ds.IsEmpty())
                    return null;
                item.FillDataFromSource(ds.GetRows().First());
                return item;
            }
        }
    }
}
