/*
 * A push listener that can also try to get typed content out of a PushUp.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    interface IPushExtractor<TContent> : IPushListener
    {
        bool TryExtract(PushUp pushUp, out TContent content);
    }
}
