/*
 * Defines an exception type that wraps an underlying exception with a message.
 */
using System;

namespace Galnolio.DataAccess
{
    public class TranslateException : Exception
    {
        /// <summary>
        /// As the only constructor, it requires callers to pass an inner exception.
        /// </summary>
        public TranslateException(string message, Exception innerException) : base(message, innerException) { }
    }

}
