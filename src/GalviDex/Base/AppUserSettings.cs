namespace GalviDex.Base
{
    /// <summary>
    /// The user's settings (one instance per process).
    /// </summary>
    public class AppUserSettings
    {
        private static readonly AppUserSettings instance = new AppUserSettings();

        public static AppUserSettings GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The owner that new records without a consistent owner are given.
        /// </summary>
        public short MasterOwnerNr { get; set; } = 1;
    }
}
