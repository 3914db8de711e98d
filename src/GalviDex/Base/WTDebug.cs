using System;

namespace GalviDex.Base
{
    public static class WTDebug
    {
        /// <summary>
        /// Writes an exception that was caught and handled to the console.
        /// </summary>
        public static void Exception2Console(Exception ex)
        {
            Console.WriteLine(ex);
        }
    }
}
