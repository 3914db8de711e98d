using System;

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
            foreach (WTDataBoundField key in DBMeta.KeyFields)
                if (Convert.ToInt64(key.GetValue(this)) == 0)
                    SetKeyValue(GetLastKey() + 1);
            return base.DBInsert();
        }
    }
}
