/*
 * Accepts a whisper invitation by sending an accept request over a media session opened for the
 * invitation's conference. It then updates local state after that session is disposed: it marks
 * the inviter as whispering and deletes the invitation from the repository. If DoAccept throws,
 * the using block still disposes the session, but neither local update runs.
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
    /// <summary>
    /// Accepts a whisper invitation over the media session of the invitation's conference.
    /// </summary>
    internal class AcceptWhisperHandler: OneWayRequestHandler<AcceptWhisperRequest>
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;
        private readonly IWhisperInvitationRepository m_whisperRepository;
                
        public AcceptWhisperHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder, IWhisperInvitationRepository whisperRepository)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
            m_whisperRepository = whisperRepository;            
        }

        public override void Handle(AcceptWhisperRequest request)
        {
            using (var session = m_sessionStore.OpenMediaSession(request.Whisper.Conference.Id))
            {
                DoAccept(session, request);
            }

            // This runs only after the server request returned, so a failed accept leaves the
            // invitation stored and the flag unchanged.
            request.Whisper.Inviter.IsWhispering = true;
            m_whisperRepository.Delete(request.Whisper);
        }

        protected virtual void DoAccept(ISession session, AcceptWhisperRequest request)
        {
            // The request carries four values: the conference id, the conference's security token,
            // this client's session id and the inviter's user id.
            session.Request(RequestBuilder.AcceptWhisper(request.Whisper.Conference.Id.ToByteString(),
                                                         request.Whisper.Conference.SecurityToken,
                                                         m_sessionHolder.Id.ToByteString(),
                                                         request.Whisper.Inviter.UserId.ToByteString()));
        }
    }
}
