using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts UserRegisteredPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class UserRegisteredListener : PushExtractorBase<UserRegisteredPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out UserRegisteredPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.UserRegisteredPushUp) ? pushUp.GetExtension(DalsavikPushUp.UserRegisteredPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
