namespace GalviDex.Base
{
    /// <summary>
    /// What the GalviDex programs share: the language of their messages.
    /// </summary>
    public static class WTApplication
    {
        public static readonly WTLanguage WTLang = new WTLanguage();
    }

    /// <summary>
    /// The messages of the programs by number, in the user's language.
    /// </summary>
    public class WTLanguage
    {
        /// <summary>
        /// The message with the number, else the text given. The product's translations are not in
        /// this source, so it is always the text given.
        /// </summary>
        public string GetMsgSafe(int id, string defaultText)
        {
            return defaultText;
        }
    }
}
