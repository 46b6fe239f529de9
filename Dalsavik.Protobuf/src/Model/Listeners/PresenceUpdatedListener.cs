using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts PresenceUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class PresenceUpdatedListener : PushExtractorBase<PresenceUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out PresenceUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.PresenceUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.PresenceUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
