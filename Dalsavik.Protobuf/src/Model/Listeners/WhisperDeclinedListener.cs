using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts WhisperDeclinedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class WhisperDeclinedListener : PushExtractorBase<WhisperDeclinedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out WhisperDeclinedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.WhisperDeclinedPushUp) ? pushUp.GetExtension(DalsavikPushUp.WhisperDeclinedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
