/*
 * Pulls the conference-destroyed extension out of a push message. TryExtract outputs null and
 * returns false when the push has no such extension.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ConferenceDestroyedListener : PushExtractorBase<ConferenceDestroyedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ConferenceDestroyedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ConferenceDestroyedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ConferenceDestroyedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
