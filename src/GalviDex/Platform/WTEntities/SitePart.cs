/*
 * Holds one SiteParts row, keyed by site number and part ID together, with the per-site ordering
 * limits, stock, price and flags of a part. PartID, Preferred and PSUsed raise PropertyChanged
 * only when their value actually changes; the other fields are plain properties that notify
 * nothing.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Represents basic site parameters for part. 
    /// SitePart is used as a base class in ActionPart and ActionTool and as itemtype in SitePartsList 
    /// </summary>
    [DBTable("", TableName = "SiteParts", KeyName = "SiteNr, PartID")]
    public class SitePart : WTDataBoundWithCompoundKey
    {
        private int _PartID = 0;
        private bool _Preferred = false;
        private bool _PSUsed = false;

        public SitePart()
            : base()
        {
        }

        /// <summary>
        /// PSUsed defaults to true here, while the parameterless constructor leaves it false. A
        /// nonzero partID raises a PartID change already in this constructor, before a derived
        /// constructor such as ActionPart's has subscribed, so that first notification reaches no
        /// handler of the subclass.
        /// </summary>
        public SitePart(WTDataProvider wtdp, int siteNr = 0, int partID = 0, bool psUsed = true)
            : base(wtdp)
        {
            SiteNr = siteNr;
            PartID = partID;
            PSUsed = psUsed;
        }

        [DBFieldInt]
        public virtual int PartID
        {
            get
            {
                return _PartID;
            }
            set
            {
                // The equality guard keeps a reassignment of the same ID from firing a PartID
                // notification, which ActionPart uses to push the new ID into its loaded part.
                if (value != _PartID)
                {
                    _PartID = value;
                    OnPropertyChanged("PartID");
                }
            }
        }

        [DBFieldInt]
        public int SiteNr { get; set; }

        [DBFieldShort]
        public short OrderMin { get; set; }

        [DBFieldShort]
        public short OrderMax { get; set; }

        [DBFieldShort]
        public short OrderQuant { get; set; }

        [DBFieldShort]
        public short Stock { get; set; }

        [DBFieldShort]
        public short Available { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string Place { get; set; }

        [DBFieldDouble]
        public double Price { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string DDuration { get; set; }

        [DBFieldBool]
        public bool Preferred
        {
            get
            {
                return _Preferred;
            }
            set
            {
                if (value != _Preferred)
                {
                    _Preferred = value;
                    OnPropertyChanged("Preferred");
                }
            }
        }

        [DBFieldBool]
        public bool PSUsed
        {
            get
            {
                return _PSUsed;
            }
            set
            {
                if (value != _PSUsed)
                {
                    _PSUsed = value;
                    OnPropertyChanged("PSUsed");
                }
            }
        }
    }
}
