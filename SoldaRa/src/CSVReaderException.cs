/*
 * Defines an ApplicationException subclass whose only constructor passes its message to the base
 * class.
 */
using System;

namespace SoldaRa
{
    #region Exceptions
    public class CSVReaderException : System.ApplicationException
    {
        public CSVReaderException(string message)
            : base(message)
        { }
    }
    #endregion
}
