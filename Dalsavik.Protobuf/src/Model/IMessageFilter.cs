using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model
{
    /// <summary>
    /// Decides which incoming messages reach a listener or collector.
    /// </summary>
    interface IMessageFilter
    {
        /// <returns>true if message is accepted.</returns>
        bool Accept(ClientMessageUp message);
    }
}
