/*
 * Extracts the event-updated extension from a push message. TryExtract outputs null and returns
 * false when the push does not carry that extension.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class EventUpdatedListener : PushExtractorBase<EventUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out EventUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.EventUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.EventUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
