using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnContactGroupChangedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnContactGroupChangedListener : PushExtractorBase<OwnContactGroupChangedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnContactGroupChangedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnContactGroupChangedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnContactGroupChangedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
