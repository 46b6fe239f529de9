/*
 * Reads the scheduled-conference-activity-updated extension from a push message. TryExtract checks
 * HasExtension first, outputs the extension or null, and returns true only for a non-null content.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ScheduledConferenceActivityUpdatedListener : PushExtractorBase<ScheduledConferenceActivityUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ScheduledConferenceActivityUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ScheduledConferenceActivityUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ScheduledConferenceActivityUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
