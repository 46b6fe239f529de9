/*
 * Reads the meeting-added-or-updated extension from a push message. TryExtract returns true with
 * the extension, or false with a null content when the push lacks it.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class MeetingsAddedOrUpdatedListener : PushExtractorBase<MeetingAddedOrUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out MeetingAddedOrUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.MeetingAddedOrUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.MeetingAddedOrUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
