/*
 * Ends the current user's whisper in a conference. It sends a leave-whisper request over the
 * conference's media session, then clears the user's IsWhispering flag.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class LeaveWhisperHandler : OneWayRequestHandler<LeaveWhisperRequest>
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;

        public LeaveWhisperHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
        {
            this.m_sessionStore = sessionStore;
            this.m_sessionHolder = sessionHolder;
        }


        public override void Handle(LeaveWhisperRequest request)
        {
            // A request without a user is ignored: no message is sent and no flag changes.
            if (request.User == null)
            {
                return;
            }

            using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
            {
                DoLeave(session, request);
            }
            // The flag is cleared only after the request returns without throwing, so a failed
            // call leaves the user marked as whispering.
            request.User.IsWhispering = false;
        }

        protected virtual void DoLeave(ISession session, LeaveWhisperRequest request)
        {
            session.Request(RequestBuilder.LeaveWhisper(request.Conference.Id.ToByteString(), request.Conference.SecurityToken, m_sessionHolder.Id.ToByteString()));
        }
    }
}
