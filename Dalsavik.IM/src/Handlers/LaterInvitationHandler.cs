/*
 * Tells the invitation's media manager that the user will answer a conference invitation later,
 * then removes the invitation from local storage. Handle opens an anonymous media session straight
 * to the manager host and port stored on the invitation, sends the request through DoLater and
 * deletes the invitation afterwards.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
namespace Dalsavik.IM.Handlers
{
    internal class LaterInvitationHandler:OneWayRequestHandler <LaterInvitationRequest >
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_userSessionHolder;
        private readonly IInvitationRepository m_invitationRepository;

        public LaterInvitationHandler(IMediaSessionStore sessionStore, IUserSessionHolder userSessionHolder, IInvitationRepository invitationRepository)
        {
            this.m_sessionStore = sessionStore;
            this.m_userSessionHolder = userSessionHolder;
            this.m_invitationRepository = invitationRepository;
        }


        public override void Handle(LaterInvitationRequest  request)
        {
            using (var session = m_sessionStore.OpenAnonymousMediaSession(request.Invitation.ManagerHost, request.Invitation.ManagerPort))
            {
                DoLater(session, request);
            }
            // Deletion runs only if the request returned without throwing. A failed request leaves
            // the invitation stored.
            m_invitationRepository.Delete(request.Invitation);
        }

        protected virtual void DoLater(ISession session, LaterInvitationRequest request)
        {
            // Carries the conference Id, the invitation's security token and the current user's
            // Id. No reply is read.
            session.Request(RequestBuilder.LaterInvitation(request.Invitation.ConferenceId.ToByteString(), request.Invitation.SecurityToken, m_userSessionHolder.Id.ToByteString()));
        }
    }
}
