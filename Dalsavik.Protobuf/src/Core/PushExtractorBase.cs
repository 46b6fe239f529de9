using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    /// <summary>
    /// Adapts a raw push to typed content. Content is published only when TryExtract succeeds, so
    /// pushes that do not match are silently ignored.
    /// </summary>
    internal abstract class PushExtractorBase<TContent> : IPushExtractor<TContent>, IPushListener
    {
        /// <summary>
        /// Try extracting the contained content into expected content
        /// </summary>
        /// <param name="pushUp">the received push that has to be checked and converted to content</param>
        /// <param name="content">the converted content</param>
        public abstract bool TryExtract(PushUp pushUp, out TContent content);

        public void HandlePush(IPushPublisher publisher, PushUp push)
        {
            TContent content;
            if (TryExtract(push, out content))
            {
                publisher.Publish(content);
            }
        }
    }
}
