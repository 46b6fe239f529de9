using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnContactSubscriptionAcceptedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnContactSubscriptionAcceptedListener : PushExtractorBase<OwnContactSubscriptionAcceptedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnContactSubscriptionAcceptedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnContactSubscriptionAcceptedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnContactSubscriptionAcceptedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
