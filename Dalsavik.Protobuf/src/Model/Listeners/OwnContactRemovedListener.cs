using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnContactRemovedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnContactRemovedListener : PushExtractorBase<OwnContactRemovedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnContactRemovedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnContactRemovedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnContactRemovedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
