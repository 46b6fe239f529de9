using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnGroupAddedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnGroupAddedListener : PushExtractorBase<OwnGroupAddedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnGroupAddedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnGroupAddedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnGroupAddedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
