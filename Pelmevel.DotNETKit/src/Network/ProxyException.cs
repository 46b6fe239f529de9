/*
 * Defines an exception with an optional message and inner exception; the protected constructor
 * supports serialization, and each constructor just passes its arguments to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Pelmevel.DotNETKit.Network
{
    public class ProxyException : Exception
    {
        public ProxyException()
        {
        }

        public ProxyException(string message)
            : base(message)
        {
        }

        public ProxyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ProxyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
