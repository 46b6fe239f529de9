/*
 * Mirrors all three IMException constructors, so a lower-level failure can be wrapped and still
 * reached through InnerException.
 */
using System;

namespace Dalsavik.IM.Model.Exceptions
{
    public class ConnectionFailedException : IMException
    {
        public ConnectionFailedException()
        {
        }

        public ConnectionFailedException(string message) : base(message)
        {
        }

        public ConnectionFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
