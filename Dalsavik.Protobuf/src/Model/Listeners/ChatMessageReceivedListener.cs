/*
 * Pulls the chat-message-received extension out of a push message. TryExtract returns false and a
 * null content when the push does not carry that extension.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ChatMessageReceivedListener : PushExtractorBase<ChatMessageReceivedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ChatMessageReceivedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ChatMessageReceivedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ChatMessageReceivedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
