/*
 * Sends a chat message into a meeting as a one-way request, and nothing is returned or stored
 * locally. Handle opens a session, delegates to the overridable DoSendMessage and then disposes
 * the session.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using SendChatMessageRequest = Dalsavik.IM.Model.Requests.SendChatMessageRequest;

namespace Dalsavik.IM.Handlers
{   
    internal class SendChatMessageHandler : OneWayRequestHandler<SendChatMessageRequest>
    {
        private readonly ISessionStore m_sessionStore;
        

        public SendChatMessageHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

               
        public override void Handle(SendChatMessageRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoSendMessage(session, request);
            }
        }

        protected virtual void DoSendMessage(ISession session, SendChatMessageRequest request)
        {            
            // Only the meeting id, converted to a byte string, and the message are sent. The
            // message is passed through unchanged.
            session.Request(RequestBuilder.SendChatMessage(request.MeetingId.ToByteString(), request.Message));
        }
    }
}
