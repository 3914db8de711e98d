using System;

namespace GalviDex.Base
{
    public static class WTConst
    {
        /// <summary>
        /// The earliest date SQL Server's datetime holds; stands for "no date" in date columns.
        /// </summary>
        public static readonly DateTime DATETIME_MIN_VALUE = new DateTime(1753, 1, 1);
    }
}
