/*
 * Sends a chat message through a short-lived session taken from the injected session store. Handle
 * opens the session, passes it to DoSend and disposes it when DoSend returns or throws. DoSend
 * builds the protocol request from the message content, the recipient and the current time.
 */
#region

using System;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

#endregion

namespace Dalsavik.IM.Handlers
{
    internal class SendMessageHandler : OneWayRequestHandler<SendMessageRequest>
    {
        #region -- Members

        private readonly ISessionStore m_sessionStore;

        #endregion

        #region -- Constructors

        public SendMessageHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        #endregion

        #region Overrides

        public override void Handle(SendMessageRequest request)
        {
            using (ISession session = m_sessionStore.OpenSession())
            {
                DoSend(session, request);
            }
        }

        /// <summary>
        /// Virtual so a subclass can change how the request is built or sent, while the session's
        /// lifetime stays in Handle. The recipient is converted to a ByteString, and the current
        /// UTC time is shifted to local time before ToUnixTimestamp turns it into the timestamp
        /// field.
        /// </summary>
        protected virtual void DoSend(ISession session, SendMessageRequest request)
        {
            session.Request(RequestBuilder.SendMessage(request.Content, request.To.ToByteString(), DateTime.UtcNow.ToLocalTime().ToUnixTimestamp()));
        }

        #endregion

    }
}
