/*
 * Creates a conference for a meeting and then makes the local user join it. BeforeHandle first
 * dispatches a request to leave the active conference. Handle asks the server to create the
 * conference, maps the reply to a Conference domain object and adds it to the repository. It then
 * dispatches a join request and an invite request for the requested guests, and publishes a
 * monitor event. These steps run one after another, so the join and invite requests get the
 * conference after it has been stored.
 */
using AutoMapper;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using CreateConferenceRequest = Dalsavik.IM.Model.Requests.CreateConferenceRequest;
using InviteUserRequest = Dalsavik.IM.Model.Requests.InviteUserRequest;
using JoinConferenceRequest = Dalsavik.IM.Model.Requests.JoinConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class CreateConferenceHandler : RequestHandler<CreateConferenceRequest, ConferenceResult>
    {
        #region Members
        private readonly ISessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHoler;
        private readonly IRequestExecutor m_requestExecutor;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IConferenceRepository m_repository;
        #endregion

        public CreateConferenceHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IRequestExecutor requestExecutor, IUserSessionHolder sessionHolder, IConferenceRepository repository, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
            m_sessionHoler = sessionHolder;
            m_mappingEngine = mappingEngine;
            m_requestExecutor = requestExecutor;
            m_monitoringEngine = monitoringEngine;
            m_repository = repository;
        }

        /// <summary>
        /// Dispatched before Handle opens its session, so leaving the current conference is
        /// requested before the new one is created.
        /// </summary>
        public override void BeforeHandle(CreateConferenceRequest request)
        {
            m_requestExecutor.Dispatch(new LeaveActiveConferenceRequest());
        }

        public override Response Handle(CreateConferenceRequest request)
        {
            ConferenceCreatedResponse response;
            using (var session = m_sessionStore.OpenSession())
            {
                response = DoCreate(session, request);
            }

            // Mapping starts only after the session is disposed; from here on only the response
            // object is used.
            var conference = m_mappingEngine.Map<Conference>(response);
            // ProcessInvitation runs on the mapped conference before it is stored, so the
            // repository and the later requests see its effect.
            conference.ProcessInvitation();

            m_repository.Add(conference);

            // Dispatched with a ConferenceResult type argument, unlike the untyped invite dispatch
            // below; the returned result is not used here.
            m_requestExecutor.Dispatch<ConferenceResult>(new JoinConferenceRequest
                                           {
                                               Conference = conference
                                           });


            // invite the other users
            m_requestExecutor.Dispatch(new InviteUserRequest
                                           {
                                               Conference = conference,
                                               Guests = request.Guests
                                           });

            // Published only after the join and invite dispatches return; an exception from either
            // leaves the handler before this event.
            m_monitoringEngine.Publish(new ConferenceCreatedMonitorEvent
                                           {
                                               Conference = conference
                                           });

            // The caller gets the same Conference instance that was stored and passed to the join
            // and invite requests.
            return new ConferenceResult
                       {
                           Conference = conference
                       };
        }

        /// <summary>
        /// The meeting id is sent as a byte string, and the reply is requested typed as
        /// ConferenceCreatedResponse.
        /// </summary>
        protected virtual ConferenceCreatedResponse DoCreate(ISession session, CreateConferenceRequest request)
        {
            var response = session.Request<ConferenceCreatedResponse>(RequestBuilder.CreateConference(request.MeetingId.ToByteString()), DalsavikResponse.ConferenceCreatedResponse);
            return response;
        }
    }

}
