/*
 * Builds outgoing push-down messages saying a conference was joined or declined. Each public
 * method wraps the conference id in its own payload message. The shared generic helper then
 * attaches that payload as an extension on an otherwise empty push-down.
 */
using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model
{
    internal static class PushBuilder
    {
        #region Public methods
        public static PushDown ConferenceJoined(ByteString conferenceId)
        {
            ConferenceJoinedPushDown extensionObject = ConferenceJoinedPushDown.CreateBuilder().SetConferenceId(conferenceId).Build();

            return ToPushDown(DalsavikPushDown.ConferenceJoinedPushDown, extensionObject);
        }

        public static PushDown ConferenceDeclined(ByteString conferenceId)
        {
            ConferenceDeclinedPushDown extensionObject = ConferenceDeclinedPushDown.CreateBuilder().SetConferenceId(conferenceId).Build();

            return ToPushDown(DalsavikPushDown.ConferenceDeclinedPushDown, extensionObject);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// The generic parameter ties the payload's type to the extension's type, so a payload
        /// cannot be attached under a mismatched extension.
        /// </summary>
        private static PushDown ToPushDown<TMessage>(GeneratedExtensionBase<TMessage> extension, TMessage message) where TMessage : IMessageLite
        {
            return PushDown.CreateBuilder().SetExtension(extension, message).Build();
        }
        #endregion
    }
}
