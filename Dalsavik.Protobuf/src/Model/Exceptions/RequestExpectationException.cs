using System;
using Response = Dalsavik.Protobuf.Protocol.Response;

namespace Dalsavik.Protobuf.Model.Exceptions
{
    /// <summary>
    /// Thrown when a response arrived without the expected extension, typically an error reply;
    /// the response is kept so the caller can read what it carries instead.
    /// </summary>
    internal class RequestExpectationException : Exception
    {
        public RequestExpectationException(string message, Response response) : base(message)
        {
            Response = response;
        }

        public Response Response { get; private set; }
    }
}
