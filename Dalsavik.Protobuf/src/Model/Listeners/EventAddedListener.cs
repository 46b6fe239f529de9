/*
 * Reads the event-added extension from a push message. TryExtract returns true with that extension
 * as content, or false with null when it is missing.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class EventAddedListener : PushExtractorBase<EventAddedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out EventAddedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.EventAddedPushUp) ? pushUp.GetExtension(DalsavikPushUp.EventAddedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
