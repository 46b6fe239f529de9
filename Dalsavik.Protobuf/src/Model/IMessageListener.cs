/*
 * Contract for processing one incoming ClientMessageUp message.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model
{
    interface IMessageListener
    {
        void Process(ClientMessageUp message);
    }
}
