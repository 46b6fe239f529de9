/*
 * Leaves the demo conference and tears down the state tied to it. Handle stops core media first.
 * In a finally block, so teardown still runs if stopping media throws, it sends a leave request
 * over the conference's media session and ends that media session. It then clears
 * DemoConference.Current and has the factory destroy the demo. For an anonymous session it also
 * ends the main session.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Factories;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	internal class LeaveDemoConferenceHandler : OneWayRequestHandler<LeaveDemoConferenceRequest>
	{
		private readonly IMediaSessionStore m_mediaSessionStore;
		private readonly ISessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;
		private readonly IConferenceFactory m_conferenceFactory;

		public LeaveDemoConferenceHandler(IMediaSessionStore mediaSessionStore, ISessionStore sessionStore, IUserSessionHolder sessionHolder, IConferenceFactory conferenceFactory)
		{
			m_mediaSessionStore = mediaSessionStore;
			m_sessionStore = sessionStore;
			m_sessionHolder = sessionHolder;
			m_conferenceFactory = conferenceFactory;
		}

		public override void Handle(LeaveDemoConferenceRequest request)
		{
			var conference = request.Conference;

			try
			{
				conference.StopCoreMedia();
			}
			finally
			{
				// This runs inside the finally block. If opening the session or the leave request
				// throws, the steps after it are skipped, and that exception replaces any one from
				// StopCoreMedia.
				using (var session = m_mediaSessionStore.OpenMediaSession(conference.Id))
				{
					DoLeave(session, request);
				}

				m_mediaSessionStore.EndMediaSession(conference.Id);

				DemoConference.Current = null;

				m_conferenceFactory.DestroyDemo(conference);

				// Only an anonymous session is ended here. Any other session stays open after the
				// demo is left.
				if (m_sessionStore.isAnonymousSession)
					m_sessionStore.EndSession();
			}
		}

		protected virtual void DoLeave(ISession session, LeaveDemoConferenceRequest request)
		{
			session.Request(RequestBuilder.LeaveDemoConference(request.Conference.Id.ToByteString(), m_sessionHolder.Id.ToByteString()));
		}
	}
}
