/*
 * Exception type whose constructors forward a message and optional inner exception to
 * System.Exception.
 */
using System;

namespace GalviDex.WTTopSolidCAM.Plugin
{
   public class WTINIFileException : Exception
   {
      /// <summary>
      /// Uses a fixed generic message when none is given.
      /// </summary>
      public WTINIFileException()
        : base("WTINIFileException error.")
      { }
      public WTINIFileException(string msg)
      : base(msg)
      { }
      public WTINIFileException(string msg, Exception innerException) : base(msg, innerException)
      { }
   }
}
