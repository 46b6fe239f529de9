using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts WhisperAcceptedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class WhisperAcceptedListener : PushExtractorBase<WhisperAcceptedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out WhisperAcceptedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.WhisperAcceptedPushUp) ? pushUp.GetExtension(DalsavikPushUp.WhisperAcceptedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
