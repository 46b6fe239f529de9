/*
 * Extracts the scheduled-conference-activity-added extension from a push. TryExtract sets content
 * to the extension if it is present and to null otherwise, and returns whether content is
 * non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ScheduledConferenceActivityAddedListener : PushExtractorBase<ScheduledConferenceActivityAddedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ScheduledConferenceActivityAddedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ScheduledConferenceActivityAddedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ScheduledConferenceActivityAddedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
