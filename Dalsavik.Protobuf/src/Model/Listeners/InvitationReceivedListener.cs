using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts InvitationReceivedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class InvitationReceivedListener : PushExtractorBase<InvitationReceivedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out InvitationReceivedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.InvitationReceivedPushUp) ? pushUp.GetExtension(DalsavikPushUp.InvitationReceivedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
