/*
 * Forces a scheduled meeting to start as a live conference and joins the current user to it.
 * BeforeHandle first dispatches a request to leave the active conference. Handle sends the meeting
 * id over a session and receives a ConferenceCreatedResponse. It maps that response to a
 * Conference, processes its invitation and adds it to the repository. It then dispatches a join
 * request, publishes a ConferenceCreatedMonitorEvent, and returns the conference in a
 * ConferenceResult.
 */
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using JoinConferenceRequest = Dalsavik.IM.Model.Requests.JoinConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class ForceScheduledConferenceHandler : RequestHandler<ForceScheduledConferenceRequest, ConferenceResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IRequestExecutor m_requestExecutor;
		private readonly IUserSessionHolder m_sessionHoler;
		private readonly IMonitoringEngine m_monitoringEngine;
		private readonly IConferenceRepository m_repository;

		public ForceScheduledConferenceHandler(ISessionStore sessionStore, IMappingEngine mappingEngine,
			IRequestExecutor requestExecutor, IUserSessionHolder sessionHolder, IMonitoringEngine monitoringEngine, IConferenceRepository repository)
		{
			m_sessionStore = sessionStore;
			m_sessionHoler = sessionHolder;
			m_mappingEngine = mappingEngine;
			m_requestExecutor = requestExecutor;
			m_monitoringEngine = monitoringEngine;
			m_repository = repository;
		}

		public override void BeforeHandle(ForceScheduledConferenceRequest request)
		{
			// Runs before Handle, so any active conference has been left before the new one is
			// created and joined.
			m_requestExecutor.Dispatch(new LeaveActiveConferenceRequest());
		}

		public override Response Handle(ForceScheduledConferenceRequest request)
		{
			ConferenceCreatedResponse response;

			// The session is disposed as soon as the create response arrives, before mapping,
			// joining and monitoring take place.
			using (var session = m_sessionStore.OpenSession())
			{
				response = DoCreate(session, request);
			}

			var conference = m_mappingEngine.Map<Conference>(response);
			conference.ProcessInvitation();

			// The conference is stored before the join is dispatched. If the join throws, the
			// conference remains in the repository and no monitor event is published.
			m_repository.Add(conference);

			// The ConferenceResult returned by the join dispatch is not used. The handler returns
			// its own result wrapping the same conference object.
			m_requestExecutor.Dispatch<ConferenceResult>(new JoinConferenceRequest {Conference = conference});

			m_monitoringEngine.Publish(new ConferenceCreatedMonitorEvent {Conference = conference});

			return new ConferenceResult {Conference = conference};
		}

		protected virtual ConferenceCreatedResponse DoCreate(ISession session, ForceScheduledConferenceRequest request)
		{
			var response = session.Request<ConferenceCreatedResponse>(RequestBuilder.ForceScheduledConference(request.MeetingID), DalsavikResponse.ConferenceCreatedResponse);
			return response;
		}
	}
}
