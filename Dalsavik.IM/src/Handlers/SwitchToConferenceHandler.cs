using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Handlers
{
	internal class SwitchToConferenceHandler : RequestHandler<SwitchToConferenceRequest, ConferenceResult>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly IRequestExecutor m_requestExecutor;
		private readonly IMappingEngine m_mappingEngine;		
		private readonly IConferenceRepository m_repository;
		private readonly IInvitationRepository m_invitationRepository;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public SwitchToConferenceHandler(IMappingEngine mappingEngine, IRequestExecutor requestExecutor, IInvitationRepository invitationRepository, IConferenceRepository repository)
		{
			m_mappingEngine = mappingEngine;
			m_invitationRepository = invitationRepository;
			m_requestExecutor = requestExecutor;
			m_repository = repository;
		}

		/// <summary>
		/// A join would fail while the client is still in another conference with the same user, so
		/// the active conference is left first.
		/// </summary>
		public override void BeforeHandle(SwitchToConferenceRequest request)
		{
			//We need to leave the current conference if any
			//we dont want after sending join request
			//join request on the new conference
			//will fail since the client is already in a conference
			//with the same user
            m_requestExecutor.Dispatch(new LeaveActiveConferenceRequest());
		}

		public override Response Handle(SwitchToConferenceRequest request)
		{
			// The conference is built from the history, and each history user is added as pending
			// with its countdown timestamp.
			var conference = m_mappingEngine.Map<Conference>(request.ConferenceHistory);

			foreach(var user in request.ConferenceHistory.Users)
            {
				var userProfile = m_mappingEngine.Map<ShortProfile>(user.User);
                conference.AddPendingUser(userProfile, user.CountDownTimestamp, false);
            }

		    // A pending invitation for the same conference id is marked joined so it is not left
		    // waiting.
		    var invitation = m_invitationRepository.FindById(conference.Id);
            if (invitation != null)
            {
                invitation.RaiseJoined();
            }

		    // The conference is stored before the join is dispatched, so handlers of the join can
		    // find it in the repository.
		    m_repository.Add(conference);

            //Sending join request
			return m_requestExecutor.Dispatch<ConferenceResult>(new JoinConferenceRequest { Conference = conference });
		}
	}
}
