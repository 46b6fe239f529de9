using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts ProfileUpdatedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class ProfileUpdatedListener : PushExtractorBase<ProfileUpdatedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ProfileUpdatedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ProfileUpdatedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ProfileUpdatedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
