using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnPresenceUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnPresenceUpdatedListener : PushExtractorBase<OwnPresenceUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnPresenceUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnPresenceUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnPresenceUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
