using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts DemoUserStatusUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class DemoUserStatusUpdatedListener : PushExtractorBase<DemoUserStatusUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out DemoUserStatusUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.DemoUserStatusUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.DemoUserStatusUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
