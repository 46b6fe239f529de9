/*
 * Extracts the badge-counter-updated extension from a push. Content is null when the push lacks
 * it, and TryExtract returns true only when content is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class BadgeUpdatedListener : PushExtractorBase<BadgeCounterUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out BadgeCounterUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.BadgeCounterUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.BadgeCounterUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
