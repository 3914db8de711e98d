using System.Linq;

namespace GalviDex.Base
{
    /// <summary>
    /// A data-bound object whose key is several columns, given as KeyName = "ColumnA, ColumnB".
    /// </summary>
    public abstract class WTDataBoundWithCompoundKey : WTDataBound
    {
        public WTDataBoundWithCompoundKey()
        {
        }

        public WTDataBoundWithCompoundKey(WTDataProvider wtdp)
            : base(wtdp)
        {
        }

        protected override string[] KeyNames
        {
            get { return KeyName.Split(',').Select(k => k.Trim()).ToArray(); }
        }
    }
}
