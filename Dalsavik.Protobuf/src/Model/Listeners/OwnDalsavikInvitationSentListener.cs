using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnDalsavikInvitationSentPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnDalsavikInvitationSentListener : PushExtractorBase<OwnDalsavikInvitationSentPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnDalsavikInvitationSentPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnDalsavikInvitationSentPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnDalsavikInvitationSentPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
