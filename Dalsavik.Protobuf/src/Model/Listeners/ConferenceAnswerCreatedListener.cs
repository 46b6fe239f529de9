/*
 * Reads the conference-answer-created extension from a push. TryExtract gives that extension as
 * content when present, otherwise null, and reports success as content being non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ConferenceAnswerCreatedListener : PushExtractorBase<ConferenceAnswerCreatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ConferenceAnswerCreatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ConferenceAnswerCreatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ConferenceAnswerCreatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
