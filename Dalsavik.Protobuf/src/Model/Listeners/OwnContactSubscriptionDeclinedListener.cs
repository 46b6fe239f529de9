using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnContactSubscriptionDeclinedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnContactSubscriptionDeclinedListener : PushExtractorBase<OwnContactSubscriptionDeclinedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnContactSubscriptionDeclinedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnContactSubscriptionDeclinedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnContactSubscriptionDeclinedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
