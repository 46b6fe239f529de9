/*
 * Invites a conference participant to a whisper: Handle opens the media session of the conference,
 * sends the invitation through DoInvite and then marks the guest as whispering. The flag is set
 * only after the request returns, so a failed request leaves IsWhispering unchanged.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class InviteWhisperHandler : OneWayRequestHandler<InviteWhisperRequest>
    {
        #region Members
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;
        #endregion

        public InviteWhisperHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
        }

        public override void Handle(InviteWhisperRequest request)
        {
            using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
            {
                DoInvite(session, request);   
            }

            request.Guest.IsWhispering = true;
        }

        protected virtual void DoInvite(ISession session, InviteWhisperRequest request)
        {
            // The request names the conference and its security token, the local user's id from
            // the session holder, and the guest's user id.
            session.Request(RequestBuilder.InviteWhisper(request.Conference.Id.ToByteString(), 
                                                         request.Conference.SecurityToken,
                                                         m_sessionHolder.Id.ToByteString(),
                                                         request.Guest.UserId.ToByteString()));
        }
    }

}
