/*
 * Declines a whisper invitation: Handle opens the media session of the whisper's conference, sends
 * the decline through DoDecline and removes the whisper from the repository. The removal sits in a
 * finally block, so it happens whether the request succeeds or throws, while any exception still
 * reaches the caller.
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
    internal class DeclineWhisperHandler : OneWayRequestHandler<DeclineWhisperRequest>
    {
        #region Members
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;
        private readonly IWhisperInvitationRepository m_whisperRepository;
        #endregion

        public DeclineWhisperHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder, IWhisperInvitationRepository whisperRepository)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
            m_whisperRepository = whisperRepository;
        }

        public override void Handle(DeclineWhisperRequest request)
        {
            try
            {
            using (var session = m_sessionStore.OpenMediaSession(request.Whisper.Conference.Id))
            {
                DoDecline(session, request);
            }
            }
            finally
            {
                // Also runs when opening the media session fails, so a whisper that could not be
                // declined is still removed.
                m_whisperRepository.Delete(request.Whisper);
            }
        }

        protected virtual void DoDecline(ISession session, DeclineWhisperRequest request)
        {
            // The request carries the conference id and security token, the local user's id from
            // the session holder and the user id of the whisper's inviter.
            session.Request(RequestBuilder.DeclineWhisper(request.Whisper.Conference.Id.ToByteString(), 
                                                          request.Whisper.Conference.SecurityToken,
                                                          m_sessionHolder.Id.ToByteString(),
                                                          request.Whisper.Inviter.UserId.ToByteString()));
        }
    }

}
