using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    /// <summary>
    /// Wraps a request or a push into the envelope sent down to the server.
    /// </summary>
    interface IClientMessageBuilder
    {
        /// <returns>A client message.</returns>
        ClientMessageDown Build(Request request);
        /// <returns>A client message.</returns>
        ClientMessageDown Build(PushDown push);
    }
}
