using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnUserInvitedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnUserInvitedListener : PushExtractorBase<OwnUserInvitedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnUserInvitedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnUserInvitedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnUserInvitedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
