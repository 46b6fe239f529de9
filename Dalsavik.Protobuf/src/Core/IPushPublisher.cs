/*
 * Contract that publishes a push of any type given as the type parameter.
 */
namespace Dalsavik.Protobuf.Core
{
    interface IPushPublisher
    {
        void Publish<TPush>(TPush push);
    }
}
