/*
 * Extracts the conference-user-quality-changed extension from a push message. TryExtract checks
 * HasExtension before calling GetExtension, outputs the extension or null, and returns true only
 * when content is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ConferenceUserQualityChangedListener : PushExtractorBase<ConferenceUserQualityChangedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ConferenceUserQualityChangedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ConferenceUserQualityChangedPushUp)
                          ? pushUp.GetExtension(DalsavikPushUp.ConferenceUserQualityChangedPushUp)
                          : null;
            return content != null;
        }

        #endregion
    }
}
