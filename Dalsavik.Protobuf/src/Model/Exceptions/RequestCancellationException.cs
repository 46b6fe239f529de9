using System;

namespace Dalsavik.Protobuf.Model.Exceptions
{
    /// <summary>
    /// Thrown when the client was disconnected while a request waited for its response.
    /// </summary>
    internal class RequestCancellationException : Exception
    {
        public RequestCancellationException(string message) : base(message)
        {
        }
    }
}
