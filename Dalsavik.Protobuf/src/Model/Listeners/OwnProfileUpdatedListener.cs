using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnProfileUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnProfileUpdatedListener : PushExtractorBase<OwnProfileUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnProfileUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnProfileUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnProfileUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
