/*
 * Extracts the demo-conference-answer-created extension from a push. TryExtract outputs the
 * extension when it is present and null otherwise, and returns whether content is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class DemoConferenceAnswerCreatedListener : PushExtractorBase<DemoConferenceAnswerCreatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out DemoConferenceAnswerCreatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.DemoConferenceAnswerCreatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.DemoConferenceAnswerCreatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
