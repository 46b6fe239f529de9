using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts UserInvitedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class UserInvitedListener : PushExtractorBase<UserInvitedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out UserInvitedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.UserInvitedPushUp) ? pushUp.GetExtension(DalsavikPushUp.UserInvitedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
