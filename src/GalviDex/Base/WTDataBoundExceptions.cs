using System;

namespace GalviDex.Base
{
    /// <summary>
    /// A read or write of a data-bound object failed.
    /// </summary>
    public class WTDataBoundException : Exception
    {
        public WTDataBoundException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The record asked for is not in its table.
    /// </summary>
    public class WTRecordNotFoundException : WTDataBoundException
    {
        public WTRecordNotFoundException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// An entity was used in a way it does not support.
    /// </summary>
    public class WTEntityException : Exception
    {
        public WTEntityException(string message)
            : base(message)
        {
        }
    }
}
