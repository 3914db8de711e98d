using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    [DBTable("", TableName = "Sites", KeyName = "Nr")]
    public class Site : WTDataBoundWithNumNoAutoKey
    {
        /// <summary>
        /// To be used in general situations when the current site is not known.
        /// </summary>
        public const int DEFAULT_NR = 1;
        public const int ALL_SITES_NR = -1;
        /// <summary>
        /// This should be the max value for site number
        /// </summary>
        public const int FORBIDDEN_NR = int.MaxValue;

        public Site()
        {
        }

        public Site(WTDataProvider wtdp, int nr = 0, string name = null)
            : base(wtdp)
        {
            // The number and the name are stored here; an unnamed site gets its default name in
            // DBInsert.
            Nr = nr;
            Name = name;
        }

        [DBFieldInt]
        public int Nr { get; set; }

        [DBFieldString]
        public string Name { get; set; }

        public static object CurrentSiteName
        {
            get
            {
                var wtdp = WTDataProvider.GetDefaultInstance();
                object result = wtdp.ExecuteScalar("SELECT Name FROM Sites WHERE Nr=@Nr",
                    new[] { "@Nr" },
                    new object[] { AppUserSelections.GetInstance().SelSiteNr }
                    );
                // Returns null if no site row matches the selected site number, because ExecuteScalar
                // then yields null.
                return result?.ToString();
            }
        }

        public string GetNewName(long newNr)
        {
            return "New site " + newNr.ToString();
        }

        public override int DBInsert()
        {
            // A blank name is replaced before insert, so the name is derived from the next key,
            // e.g. last key 4 gives "New site 5".
            if (string.IsNullOrEmpty(Name))
                Name = GetNewName(GetLastKey() + 1);
            return base.DBInsert();
        }
    }
}
