using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform
{
    /// <summary>
    /// The program as a whole.
    /// </summary>
    public static class ZendaViaApplication
    {
        /// <summary>
        /// The logged-in user.
        /// </summary>
        public static AppUser appUser;
    }
}
