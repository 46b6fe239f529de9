/*
 * Reconnects the current user to a conference the client already holds. Handle registers a media
 * session for the conference's manager host and port, then sends a rejoin request with the user
 * id, conference id and security token. It updates each participant listed in the
 * ConferenceRejoinedResponse with a mapped status and device type. If any of these steps throws, a
 * LeaveConferenceRequest is dispatched for the conference and the exception is rethrown, so the
 * caller still sees the failure.
 */
using AutoMapper;
using log4net;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using LeaveConferenceRequest = Dalsavik.IM.Model.Requests.LeaveConferenceRequest;
using RejoinConferenceRequest = Dalsavik.IM.Model.Requests.RejoinConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class RejoinConferenceHandler : RequestHandler<RejoinConferenceRequest, ConferenceResult>
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(RejoinConferenceHandler));

		private readonly IMediaSessionStore m_mediasessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IConferenceRepository m_repository;
		private readonly IRequestExecutor m_requestExecutor;

		public RejoinConferenceHandler(IConferenceRepository repository, IMappingEngine mappingEngine, IMediaSessionStore mediaSessionHolder, IRequestExecutor requestExecutor)
		{
			m_mappingEngine = mappingEngine;
			m_mediasessionStore = mediaSessionHolder;
			m_repository = repository;
			m_requestExecutor = requestExecutor;
		}

		/// <summary>
		/// Registers the manager host, port and conference id first, then opens a session under
		/// that same id. The method is virtual so the connection step can be replaced.
		/// </summary>
		protected virtual ISession CreateMediaSession(Conference conference)
		{
			m_mediasessionStore.RegisterMediaSession(conference.ManagerHost, conference.ManagerPort, conference.Id);
			return m_mediasessionStore.OpenMediaSession(conference.Id);
		}

		public override Response Handle(RejoinConferenceRequest request)
		{
			ConferenceRejoinedResponse response;
			var conference = request.Conference;
			try
			{
				using (var session = CreateMediaSession(request.Conference))
				{
					response = DoReconnect(session, request);
				}

				// Only participants listed in the response are updated. Users on the conference
				// who are absent from the list keep their previous status.
				foreach (var participant in response.ParticipantsList)
				{
					var participantId = participant.UserId.ToGuid();
					conference.UpdateUser(participantId, m_mappingEngine.Map<ConferenceUserStatus>(participant.Status),  participant.DeviceType.ToUserDeviceType());
				}
			}
			catch
			{
				m_requestExecutor.Dispatch(new LeaveConferenceRequest {Conference = conference});
				throw;
			}

			// Returns the same Conference instance that came in, updated in place.
			return new ConferenceResult {Conference = request.Conference};
		}

		protected virtual ConferenceRejoinedResponse DoReconnect(ISession session, RejoinConferenceRequest request)
		{
			return session.Request<ConferenceRejoinedResponse>(RequestBuilder.RejoinConference(request.UserId.ToByteString(), request.Conference.Id.ToByteString(),
				request.Conference.SecurityToken), DalsavikResponse.ConferenceRejoinedResponse);
		}
	}
}
