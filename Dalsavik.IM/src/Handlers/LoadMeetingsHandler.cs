/*
 * Loads meetings from the server page by page and adds them to the meetings repository. A request
 * whose LastMeetingID is Guid.Empty is treated as the first page, so the repository is flushed
 * before loading. Later requests carry the id and timestamp of the last meeting already received,
 * and their results are added to what is cached. The mapped result is both stored and returned.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using System;
using Dalsavik.IM.Model.Monitor;
using LoadMeetingsRequest = Dalsavik.IM.Model.Requests.LoadMeetingsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;


namespace Dalsavik.IM.Handlers
{
    internal class LoadMeetingsHandler : RequestHandler<LoadMeetingsRequest, MeetingsLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMeetingsRepository m_MeetingsRepository;
        private readonly IMonitoringEngine m_monitoringEngine;

        public LoadMeetingsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IMeetingsRepository meetingsRepository, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_MeetingsRepository = meetingsRepository;
            m_monitoringEngine = monitoringEngine;
        }

        public override Response Handle(LoadMeetingsRequest request)
        {
            //If we start loading the meetings, we do flush the repository            
            if (request.LastMeetingID == Guid.Empty)
            {
                // Flushing only on the first page keeps earlier pages when loading continues.
                // Sending Guid.Empty partway through discards every cached meeting.
                m_MeetingsRepository.Flush();
            }

            MeetingsLoadedResponse pbResponse;
            using (var session = m_sessionStore.OpenSession())
            {
                pbResponse = DoLoad(session, request);
            }

            var result = m_mappingEngine.Map<MeetingsLoadedResult>(pbResponse);
            // The whole mapped list is added in one call after the session has closed.
            m_MeetingsRepository.Add(result.Meetings);            
            return result;
        }

        protected virtual MeetingsLoadedResponse DoLoad(ISession session, LoadMeetingsRequest request)
        {

            // LastTimeStamp becomes a Unix timestamp directly, without the ToUniversalTime step
            // used when loading meeting details.
            return session.Request<MeetingsLoadedResponse>(
                RequestBuilder.LoadMeetings(20, request.LastMeetingID.ToByteString(), request.LastTimeStamp.ToUnixTimestamp()), 
                DalsavikResponse.MeetingsLoadedResponse);            
        }
    }
}
