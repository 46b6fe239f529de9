using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts ErrorPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class ErrorListener : PushExtractorBase<ErrorPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ErrorPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ErrorPushUp) ? pushUp.GetExtension(DalsavikPushUp.ErrorPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
