using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnExternalInvitationsSentPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnExternalInvitationsSentListener : PushExtractorBase<OwnExternalInvitationsSentPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnExternalInvitationsSentPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnExternalInvitationsSentPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnExternalInvitationsSentPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
