using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts UserStatusUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class UserStatusUpdatedListener : PushExtractorBase<UserStatusUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out UserStatusUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.UserStatusUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.UserStatusUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
