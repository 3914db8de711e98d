namespace GalviDex.Base
{
    /// <summary>
    /// What the user has selected in the program (one instance per process).
    /// </summary>
    public class AppUserSelections
    {
        private static readonly AppUserSelections instance = new AppUserSelections();

        public static AppUserSelections GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The selected site; at first the default site.
        /// </summary>
        public int SelSiteNr { get; set; } = Platform.WTEntities.Site.DEFAULT_NR;
    }
}
