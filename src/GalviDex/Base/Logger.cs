using System;

namespace GalviDex.Base
{
    /// <summary>
    /// Where a logger writes.
    /// </summary>
    public enum LogDestination
    {
        Console
    }

    /// <summary>
    /// The logger of a class, made by LogManager. Nothing in this source writes through one, so it
    /// has no members.
    /// </summary>
    public class Logger
    {
    }

    public static class LogManager
    {
        /// <summary>
        /// A logger for the type, for the destination and the line pattern given.
        /// </summary>
        public static Logger GetLogger(Type type, LogDestination destination, string pattern)
        {
            return new Logger();
        }
    }
}
