using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    /// <summary>
    /// Contract for handling one incoming PushUp, given a publisher the handler can publish to.
    /// </summary>
    interface IPushListener
    {
        void HandlePush(IPushPublisher publisher, PushUp push);
    }
}
