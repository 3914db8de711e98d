using System;
using System.Linq;
using System.ComponentModel;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Represents part data and part sitedata customized for action (e.g. tool ordering action).
    /// </summary>
    public class ActionPart : SitePart
    {
        public bool Loaded = false;
        /// <summary>
        /// To force the re-evaluation of part.
        /// Automatically set to true when object is loaded (LoadByUNr(), LoadByUID())
        /// </summary>
        private bool UpdatePart = false;
        private Part_allData _Part = null;

        /// <summary>
        /// Used as alternative when any ID is not to be found in the DB to locate objects in UI
        /// </summary>
        private string _DisplayedID = null;

        public ActionPart()
            : base()
        {
        }

        public ActionPart(WTDataProvider wtdp, int siteNr = 0, int partID = 0)
            : base(wtdp, siteNr, partID, true)
        {
            // Only this constructor subscribes, so an ActionPart made with the parameterless
            // constructor does not follow PartID changes.
            PropertyChanged += ActionPart_PropertyChanged;
        }

        /// <summary>
        /// Returns true if a record in DB matches the key
        /// so the record can be loaded by FillData() method.
        /// Fills Loaded accordingly.
        /// </summary>
        /// <param name="fillDataIfExists">If true, form to serve with values from 
        /// existing record</param>
        /// <returns></returns>
        public override bool Exists(bool fillDataIfExists = true)
        {
            // Loaded always mirrors the last existence check, true or false.
            return Loaded = base.Exists(fillDataIfExists);
        }

        protected Part_allData Part
        {
            get
            {
                // The part is reloaded when first read and after every load by query, which sets
                // UpdatePart; otherwise the cached part is kept even if PartID changes.
                if (_Part == null || UpdatePart)
                {
                    _Part = new Part_allData(WTDP, Convert.ToInt64(PartID));
                    _Part.FillData(true);
                    UpdatePart = false;
                }
                return _Part;
            }
        }

        /// <summary>
        /// Active part ID for sitepart.
        /// If differs from PartID, it means that this sitepart will belong to alternative part!
        /// Part property will return the data from current part.
        /// </summary>
        public int ID
        {
            get
            {
                return Part.ID;
            }

            set
            {
                // Sets both this row's PartID and the cached part's ID, so the row is moved to the
                // alternative part.
                PartID = Part.ID = value;
            }
        }

        void ActionPart_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps the cached part's ID equal to PartID after PartID is changed directly.
            if (e.PropertyName == "PartID")
                if (PartID != ID)
                    Part.ID = PartID;
        }

        public double OPrice
        {
            get
            {
                return Part.OPrice;
            }
        }

        public string U1
        {
            get
            {
                return Part.U1;
            }
        }

        public string U2
        {
            get
            {
                return Part.U2;
            }
        }

        public string U3
        {
            get
            {
                return Part.U3;
            }
        }

        public string U4
        {
            get
            {
                return Part.U4;
            }
        }

        public int? UClass
        {
            get
            {
                return Part.UClass;
            }
        }

        public int? UNr
        {
            get
            {
                return Part.UNr;
            }

            set
            {
                Part.UNr = value;
            }
        }

        public string MID
        {
            get
            {
                return Part.MID;
            }
        }

        public string UID
        {
            get
            {
                return Part.UID;
            }

            set
            {
                Part.UID = value;
            }
        }

        public string Descript
        {
            get
            {
                return Part.Descript;
            }
        }

        public string Design
        {
            get
            {
                return Part.Design;
            }
        }

        public string Sort
        {
            get
            {
                return Part.Sort;
            }
        }

        public string KeyWord
        {
            get
            {
                return Part.KeyWord;
            }
        }

        public string Adapt
        {
            get
            {
                return Part.Adapt;
            }
        }

        public short Missing
        {
            get
            {
                // Computed in int so a negative shortage is clipped to zero, e.g. OrderMin 5 and
                // Stock 8 give 0, OrderMin 5 and Stock 2 give 3.
                int missing = OrderMin - Stock;
                return (short)(missing < 0 ? 0 : missing);
            }
        }

        /// <summary>
        /// Предлагаемое количество для заказа,
        /// учитывающее минимальное количество в наличии
        /// и квант заказа
        /// </summary>
        /// <param name="Ordered"></param>
        /// <returns></returns>
        public short OrderSuggest(short Ordered)
        {
            // Without a shortage nothing is suggested, whatever is already ordered.
            int NeedToOrder = 0;
            if (Missing > 0)
                NeedToOrder = Missing - Ordered;
            if (NeedToOrder <= 0)
                return 0; // если добавляемых инструментов уже достаточно
            // A shortage smaller than one order quantum is rounded up to one quantum, e.g. Missing
            // 3, Ordered 1, OrderQuant 5 gives 5; a larger shortage is returned as it is, not
            // rounded to a multiple.
            if (NeedToOrder < OrderQuant)
                return OrderQuant; // при нехватке меньшей, чем один квант -- > заказываем квант 
            else
                return (short)NeedToOrder;
        }


        public string DisplayedID
        {
            get
            {
                // Falls back to UNr when no explicit ID was set; a null UNr then gives an empty
                // string.
                if (!string.IsNullOrEmpty(_DisplayedID))
                    return _DisplayedID;
                else
                    return UNr.ToString();
            }
            set
            {
                _DisplayedID = value;
            }
        }

        /// <summary>
        /// Load data record by UNr.
        /// </summary>
        /// <param name="restrictBySite">If true, results are restricted to selected site</param>
        public bool LoadByUNr(bool restrictBySite = true)
        {
            string strQuery = "SELECT SiteParts.* FROM SiteParts INNER JOIN Parts ON Parts.ID=SiteParts.PartID WHERE Parts.UNr=@UNr";
            // The restrictBySite argument is not applied; the query matches rows of every site.
            bool res = LoadByQuery(strQuery, new[] { "@Unr" }, new object[] { UNr });
            if (res)
                DisplayedID = UNr.ToString();
            return res;
        }

        /// <summary>
        /// Load data record by UID.
        /// </summary>
        /// <param name="restrictBySite">If true, results are restricted to selected site</param>
        public bool LoadByUID(bool restrictBySite = true)
        {
            string strQuery = "SELECT SiteParts.* FROM SiteParts INNER JOIN Parts ON Parts.ID=SiteParts.PartID WHERE Parts.UID=@UID";
            bool res = LoadByQuery(strQuery, new[] { "@UID" }, new object[] { UID });
            if (res)
                DisplayedID = UID;
            return res;
        }

        /// <summary>
        /// Returns false both when nothing matches and when filling fails; only the first returned
        /// row is used.
        /// </summary>
        private bool LoadByQuery(string query, string[] fields, object[] values)
        {
            using (var ds = WTDP.OpenDataset(query, fields, values))
            {
                if (ds.IsEmpty())
                    return false;
                try
                {
                    FillDataFromWTDataSet(ds);
                    Loaded = true;
                    // Forces the part data to be reloaded for the newly loaded PartID on the next
                    // access.
                    UpdatePart = true;
                    return true;
                }
                catch (Exception ex)
                {
                    WTDebug.Exception2Console(ex);
                    return false;
                }
            }
        }
    }
}
