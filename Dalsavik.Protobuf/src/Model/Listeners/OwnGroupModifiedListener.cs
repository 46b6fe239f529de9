using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnGroupModifiedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnGroupModifiedListener : PushExtractorBase<OwnGroupModifiedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnGroupModifiedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnGroupModifiedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnGroupModifiedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
