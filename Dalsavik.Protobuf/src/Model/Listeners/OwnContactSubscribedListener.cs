using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnContactSubscribedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnContactSubscribedListener : PushExtractorBase<OwnContactSubscribedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnContactSubscribedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnContactSubscribedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnContactSubscribedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
