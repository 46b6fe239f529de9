using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts UserSwitchedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class UserSwitchedListener : PushExtractorBase<UserSwitchedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out UserSwitchedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.UserSwitchedPushUp) ? pushUp.GetExtension(DalsavikPushUp.UserSwitchedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
