using System;
using System.Linq;

namespace GalviDex.Base
{
    /// <summary>
    /// A data-bound object with a numeric key that the database does not number: a record
    /// inserted with key 0 gets the last key plus one.
    /// </summary>
    public abstract class WTDataBoundWithNumNoAutoKey : WTDataBound
    {
        public WTDataBoundWithNumNoAutoKey()
        {
        }

        public WTDataBoundWithNumNoAutoKey(WTDataProvider wtdp)
            : base(wtdp)
        {
        }

        public override int DBInsert()
        {
            if (Convert.ToInt64(DBMeta.KeyFields.Single().GetValue(this)) == 0)
                SetKeyValue(GetLastKey() + 1);
            return base.DBInsert();
        }
    }
}
