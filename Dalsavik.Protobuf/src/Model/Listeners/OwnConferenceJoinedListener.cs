using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnConferenceJoinedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnConferenceJoinedListener : PushExtractorBase<OwnConferenceJoinedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnConferenceJoinedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnConferenceJoinedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnConferenceJoinedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
