/*
 * Pulls the meeting-read-timestamp-updated extension out of a push. TryExtract outputs the
 * extension or null, and reports success only when the output is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class MeetingReadTimestampUpdatedListener : PushExtractorBase<MeetingReadTimestampUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out MeetingReadTimestampUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.MeetingReadTimestampUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.MeetingReadTimestampUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
