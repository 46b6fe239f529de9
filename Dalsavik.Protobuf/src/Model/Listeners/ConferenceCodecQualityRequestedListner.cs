/*
 * Extracts the conference-codec-quality-requested extension from a push message. TryExtract sets
 * content to the extension when the push has it and to null otherwise, and returns true only for a
 * non-null content.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ConferenceCodecQualityRequestedListner : PushExtractorBase<ConferenceCodecQualityRequestedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ConferenceCodecQualityRequestedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ConferenceCodecQualityRequestedPushUp)
                          ? pushUp.GetExtension(DalsavikPushUp.ConferenceCodecQualityRequestedPushUp)
                          : null;
            return content != null;
        }

        #endregion
    }
}
