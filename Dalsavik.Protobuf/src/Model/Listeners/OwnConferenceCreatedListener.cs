using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnConferenceCreatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnConferenceCreatedListener : PushExtractorBase<OwnConferenceCreatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnConferenceCreatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnConferenceCreatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnConferenceCreatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
