using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts OwnChatMessageSentPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class OwnChatMessageSentListener : PushExtractorBase<OwnChatMessageSentPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnChatMessageSentPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnChatMessageSentPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnChatMessageSentPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
