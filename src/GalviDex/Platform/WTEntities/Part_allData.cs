using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A part with the columns of Parts that Part leaves out: order price, user fields, keyword.
    /// </summary>
    public class Part_allData : Part
    {
        public Part_allData(WTDataProvider wtdp, long activeNr)
            : base(wtdp, activeNr)
        {
        }

        [DBFieldDouble]
        public double OPrice { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string U1 { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string U2 { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string U3 { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string U4 { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string KeyWord { get; set; }
    }
}
