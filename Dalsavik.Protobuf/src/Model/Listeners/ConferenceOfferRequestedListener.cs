/*
 * Extracts the conference-offer-requested extension from a push message. TryExtract checks
 * HasExtension before GetExtension, sets content to the extension or null, and returns whether
 * content ended up non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ConferenceOfferRequestedListener : PushExtractorBase<ConferenceOfferRequestedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ConferenceOfferRequestedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ConferenceOfferRequestedPushUp)
                          ? pushUp.GetExtension(DalsavikPushUp.ConferenceOfferRequestedPushUp)
                          : null;
            return content != null;
        }

        #endregion
    }
}
