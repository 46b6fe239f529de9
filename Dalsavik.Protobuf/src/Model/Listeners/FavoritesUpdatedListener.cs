/*
 * Reads the favorites-updated extension from a push. TryExtract outputs the extension if
 * HasExtension reports it, otherwise null, and returns whether content is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class FavoritesUpdatedListener : PushExtractorBase<FavoritesUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out FavoritesUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.FavoritesUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.FavoritesUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
