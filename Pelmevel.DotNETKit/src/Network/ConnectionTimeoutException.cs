/*
 * Defines an exception with an optional message and inner exception; the protected constructor
 * lets serialization rebuild it from SerializationInfo, and each constructor just passes its
 * arguments to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Pelmevel.DotNETKit.Network
{
    public class ConnectionTimeoutException : Exception
    {
        public ConnectionTimeoutException()
        {
        }

        public ConnectionTimeoutException(string message) : base(message)
        {
        }

        public ConnectionTimeoutException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ConnectionTimeoutException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
