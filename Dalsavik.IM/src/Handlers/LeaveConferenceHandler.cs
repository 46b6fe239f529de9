/*
 * Leaves a conference and removes every local trace of it. Handle stops core media first. Then, in
 * a finally block, it optionally tells the media manager the user is leaving, ends the media
 * session registered under the conference Id, deletes the conference from the repository and
 * destroys it through the factory. AfterHandle publishes a monitoring event for the departed
 * conference.
 */
using AutoMapper;
using log4net;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Factories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Handlers
{
    internal class LeaveConferenceHandler : OneWayRequestHandler <LeaveConferenceRequest >
	{
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IConferenceRepository m_repository;
        private readonly IConferenceFactory m_factory;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IUserSessionHolder m_userSessionHolder;

		public LeaveConferenceHandler(IMediaSessionStore sessionStore,IConferenceRepository repository,IConferenceFactory factory,
			IMonitoringEngine monitoringEngine,IUserSessionHolder userSessionHolder) 
		{
			this.m_sessionStore = sessionStore;
            this.m_repository = repository;
			this.m_factory = factory;
			this.m_monitoringEngine = monitoringEngine;
			this.m_userSessionHolder = userSessionHolder;
		}

        public override void Handle(LeaveConferenceRequest request)
        {
            var conference = request.Conference;

            try
            {
                conference.StopCoreMedia();
            }
            finally
            {
                // These steps sit in the finally, so they run even when stopping media throws, and
                // that exception still propagates afterwards. An exception from DoLeave skips the
                // cleanup below it. With SendLeaveRequest false, the manager is not contacted and
                // only local cleanup happens.
                if (request.SendLeaveRequest)
                {
                    using (var session=m_sessionStore.OpenMediaSession(conference.Id))
                    {
                        DoLeave (session, request);
                    }
                }

                // This must follow the leave request, which opens the media session by conference
                // Id.
                m_sessionStore.EndMediaSession(conference.Id);
                m_repository.Delete(conference);
                m_factory.Destroy(conference);
            }
        }

        public override void AfterHandle(LeaveConferenceRequest request)
        {
            m_monitoringEngine.Publish(new ConferenceLeftMonitorEvent {Conference = request.Conference});
        }

        protected virtual void DoLeave(ISession session, LeaveConferenceRequest request)
        {
            session.Request(RequestBuilder.LeaveConference(request.Conference.Id.ToByteString(),request.Conference.SecurityToken, m_userSessionHolder.Id.ToByteString()));
        }

    }
}
