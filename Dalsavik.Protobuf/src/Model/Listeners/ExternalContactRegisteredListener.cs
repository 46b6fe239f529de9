using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts ExternalContactRegisteredPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class ExternalContactRegisteredListener : PushExtractorBase<ExternalContactRegisteredPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ExternalContactRegisteredPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ExternalContactRegisteredPushUp) ? pushUp.GetExtension(DalsavikPushUp.ExternalContactRegisteredPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
