/*
 * Fetches one meeting by id from the server and maps the reply to a MeetingLoadedResult. The
 * session opened in Handle is disposed before the mapping runs, so the session is closed even when
 * mapping fails. The reply type is the same one used for paged meeting details.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    /// <summary>
    /// Loads a single meeting by id and maps it to a result without touching the meetings
    /// repository.
    /// </summary>
    internal class LoadMeetingHandler : RequestHandler<LoadMeetingRequest, MeetingLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMeetingsRepository m_MeetingsRepository;

        public LoadMeetingHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IMeetingsRepository meetingsRepository)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_MeetingsRepository = meetingsRepository;
        }


        public override Response Handle(LoadMeetingRequest request)
        {
            MeetingDetailsLoadedResponse pbResponse;
            using (var session = m_sessionStore.OpenSession())
            {
                pbResponse = DoLoad(session, request);
            }

            // Turning a details response into a MeetingLoadedResult depends on the mapping engine
            // having a configuration for that pair of types.
            var result = m_mappingEngine.Map<MeetingLoadedResult>(pbResponse);            
            return result;
        }


        protected virtual MeetingDetailsLoadedResponse DoLoad(ISession session, LoadMeetingRequest request)
        {
            // Only the meeting id is sent here, with no page size or timestamp.
            return session.Request<MeetingDetailsLoadedResponse>(
                RequestBuilder.LoadMeeting(request.Id.ToByteString()),
                DalsavikResponse.MeetingDetailsLoadedResponse);
        }
    }
}
