namespace GalviDex.Base
{
    /// <summary>
    /// Settings that last while the program runs (one instance per process).
    /// </summary>
    public class TempSettings
    {
        private static readonly TempSettings instance = new TempSettings();

        public static TempSettings GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The tool and the part active in the menu, if any.
        /// </summary>
        public long? ActiveToolNr { get; set; }
        public int? ActivePartID { get; set; }

        /// <summary>
        /// Whether the last user added could not log in with a password; the add-user dialog
        /// starts with it.
        /// </summary>
        public bool UserAddNoLogin { get; set; }
    }
}
