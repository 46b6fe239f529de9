using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnAvatarUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnAvatarUpdatedListener : PushExtractorBase<OwnAvatarUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnAvatarUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnAvatarUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnAvatarUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
