/*
 * Pulls the scheduled-conference-activity-deleted extension out of a push message. TryExtract
 * gives null and false when it is missing, and the extension and true when it is present.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ScheduledConferenceActivityDeletedListener : PushExtractorBase<ScheduledConferenceActivityDeletedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ScheduledConferenceActivityDeletedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ScheduledConferenceActivityDeletedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ScheduledConferenceActivityDeletedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
