using System;

namespace Dalsavik.Protobuf.Model.Exceptions
{
    /// <summary>
    /// Thrown by a mandatory send when no response arrived within the timeout.
    /// </summary>
    internal class RequestTimeoutException : Exception
    {
        public RequestTimeoutException(string message) : base(message)
        {
        }
    }
}
