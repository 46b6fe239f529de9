/*
 * Extracts the meeting-event-added-or-updated extension from a push message. TryExtract sets
 * content to the extension when it is present, otherwise null, and returns whether content is
 * non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class MeetingDetailsAddedOrUpdatedListener : PushExtractorBase<MeetingEventAddedOrUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out MeetingEventAddedOrUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.MeetingEventAddedOrUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.MeetingEventAddedOrUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
