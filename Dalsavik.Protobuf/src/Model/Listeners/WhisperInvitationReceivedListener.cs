using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts WhisperInvitationReceivedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class WhisperInvitationReceivedListener : PushExtractorBase<WhisperInvitationReceivedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out WhisperInvitationReceivedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.WhisperInvitationReceivedPushUp) ? pushUp.GetExtension(DalsavikPushUp.WhisperInvitationReceivedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
