/*
 * Declines a conference invitation. Handle sends the decline over an anonymous media session
 * opened on the manager host and port carried by the invitation. It then deletes the invitation
 * from the repository and finally pushes a conference-declined notice over the ordinary user
 * session. A failure in the decline request propagates and leaves the invitation in the
 * repository, while a failure in the notice is swallowed.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class DeclineInvitationHandler : OneWayRequestHandler<DeclineInvitationRequest>
    {
        #region Members
        private readonly IMediaSessionStore m_mediaSessionStore;        
        private readonly IUserSessionHolder m_userSessionHolder;
        private readonly IInvitationRepository m_invitationRepository;
        private readonly ISessionStore m_sessionStore;
        #endregion

        public DeclineInvitationHandler(IMediaSessionStore mediaSessionStore, IUserSessionHolder userSessionHolder, ISessionStore sessionStore,
                                        IInvitationRepository invitationRepository)
        {
            m_mediaSessionStore = mediaSessionStore;
            m_sessionStore = sessionStore;
            m_userSessionHolder = userSessionHolder;
            m_invitationRepository = invitationRepository;
        }

        public override void Handle(DeclineInvitationRequest request)
        {
            // The conference is read before the invitation is deleted, so DoNotify still has it
            // afterwards.
            var conference = request.Invitation.Conference;
            
            using (var session = m_mediaSessionStore.OpenAnonymousMediaSession(request.Invitation.ManagerHost, request.Invitation.ManagerPort))
            {
                DoDecline(session, request);                
            }

            // Reached only if the decline request returned without throwing.
            m_invitationRepository.Delete(request.Invitation);

            DoNotify(conference);
        }

        protected virtual void DoNotify(Model.Domain.Conferences.Conference conference)
        {
            // Any exception from opening the session or pushing is discarded, so the decline
            // stands even if the notice is lost.
            try
            {
                using (var session = m_sessionStore.OpenSession())
                {
                    session.Push(PushBuilder.ConferenceDeclined(conference.Id.ToByteString()));
                }
            }
            catch
            {
                // ignored
            }
        }

        protected virtual void DoDecline(ISession session, DeclineInvitationRequest request)
        {
            // The decline names the conference, the invitation's security token and the local
            // user's id taken from the session holder.
            session.Request(RequestBuilder.DeclineInvitation(request.Invitation.ConferenceId.ToByteString(), 
                                                             request.Invitation.SecurityToken, 
                                                             m_userSessionHolder.Id.ToByteString()));
        }
    }

}
