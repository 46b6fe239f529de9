using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts ExternalAuthenticationRequiredPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class ExternalAuthenticationRequiredListener : PushExtractorBase<ExternalAuthenticationRequiredPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ExternalAuthenticationRequiredPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ExternalAuthenticationRequiredPushUp) ? pushUp.GetExtension(DalsavikPushUp.ExternalAuthenticationRequiredPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
