using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnGroupRemovedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnGroupRemovedListener : PushExtractorBase<OwnGroupRemovedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnGroupRemovedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnGroupRemovedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnGroupRemovedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
