/*
 * Extracts the avatar-updated extension from a push message. TryExtract sets content to that
 * extension if it is present, or to null, and returns whether content is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class AvatarUpdatedListener : PushExtractorBase<AvatarUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out AvatarUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.AvatarUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.AvatarUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
