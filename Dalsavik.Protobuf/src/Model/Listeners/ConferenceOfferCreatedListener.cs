/*
 * Reads the conference-offer-created extension from a push. If the push carries it, TryExtract
 * outputs it and returns true; otherwise content is null and the result is false.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ConferenceOfferCreatedListener : PushExtractorBase<ConferenceOfferCreatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ConferenceOfferCreatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ConferenceOfferCreatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ConferenceOfferCreatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
