/*
 * Cancels a scheduled conference by sending the request's MeetingID over a newly opened session.
 * The handler is one-way, so nothing is returned to the caller. The stored ActivityManager is not
 * read by any method shown here.
 */
using Dalsavik.IM.Model.Requests;


using Dalsavik.IM.Managers;


using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class CancelScheduledConferenceHandler : OneWayRequestHandler<CancelScheduledConferenceRequest>
    {
        private readonly ISessionStore m_sessionStore;
		private ActivityManager m_ActivityManager;

        public CancelScheduledConferenceHandler(ISessionStore sessionStore, ActivityManager activityManager)
        {
            m_sessionStore = sessionStore;
			m_ActivityManager = activityManager;
        }

        public override void Handle(CancelScheduledConferenceRequest request)
        {
            DoCancel(request);
        }

        /// <summary>
        /// Unlike most handlers here, the session is opened inside this overridable method rather
        /// than in Handle, so an override also replaces how the session is obtained. The using
        /// block disposes the session even if Request throws.
        /// </summary>
        protected virtual void DoCancel(CancelScheduledConferenceRequest request)
        {
            using (ISession session = m_sessionStore.OpenSession())
            {
                session.Request(RequestBuilder.CancelScheduledConference(request.MeetingID));
            }
        }
    }
}
