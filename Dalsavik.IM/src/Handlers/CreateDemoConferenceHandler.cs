/*
 * Creates a demo conference and then joins it. A LeaveActiveConferenceRequest is first dispatched
 * through the shared executor. Handle then asks the server, over an anonymous session, for a new
 * demo conference and maps the reply to a DemoConference. It stores that object in the static
 * DemoConference.Current and dispatches a JoinDemoConferenceRequest that carries the same
 * instance. DoCreate is the only step that talks to the server, and it is virtual so it can be
 * replaced.
 */
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Results;
using JoinDemoConferenceRequest = Dalsavik.IM.Model.Requests.JoinDemoConferenceRequest;
using CreateDemoConferenceRequest = Dalsavik.IM.Model.Requests.CreateDemoConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class CreateDemoConferenceHandler : RequestHandler<CreateDemoConferenceRequest, ConferenceResult>
    {
        private readonly IMappingEngine m_mappingEngine;
        private readonly ISessionStore m_sessionStore;
        private readonly IRequestExecutor m_requestExecutor;

        public CreateDemoConferenceHandler(ISessionStore sessionStore, IRequestExecutor requestExecutor, IMappingEngine mappingEngine)
        {
            m_sessionStore = sessionStore;
            m_requestExecutor = requestExecutor;
            m_mappingEngine = mappingEngine;
        }

        /// <summary>
        /// Overrides the base handler's pre-handle hook; all it does is dispatch a
        /// LeaveActiveConferenceRequest.
        /// </summary>
        public override void BeforeHandle(CreateDemoConferenceRequest request)
        {
            m_requestExecutor.Dispatch(new LeaveActiveConferenceRequest());
        }


        public override Response Handle(CreateDemoConferenceRequest request)
        {
            DemoConferenceCreatedResponse response;
            // The anonymous session is disposed as soon as the reply arrives, so mapping and
            // joining happen outside it.
            using (var session = m_sessionStore.OpenAnonymousSession())
            {
                response = DoCreate(session, request);
            }

            var conference = m_mappingEngine.Map<DemoConference>(response);
            DemoConference.Current = conference;

            m_requestExecutor.Dispatch<ConferenceResult>(new JoinDemoConferenceRequest { Conference = conference });

            // The returned result wraps the same DemoConference instance that was stored in
            // Current and passed to the join request.
            return new ConferenceResult { Conference = conference };
        }

        protected virtual DemoConferenceCreatedResponse DoCreate(ISession session, CreateDemoConferenceRequest request)
        {
            var response = session.Request<DemoConferenceCreatedResponse>(RequestBuilder.CreateDemoConference(),
                DalsavikResponse.DemoConferenceCreatedResponse);
            return response;
        }
    }
}
