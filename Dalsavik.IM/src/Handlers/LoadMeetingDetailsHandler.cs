/*
 * Loads a page of events for one meeting from the server and returns them mapped as a details
 * result. After mapping, the meeting is looked up in the repository. If it is stored as a domain
 * Meeting and the page holds events, its LastLoadedTimeStamp is set to the timestamp of the last
 * event. The cached meeting therefore records how far its history has been loaded.
 */
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using LoadMeetingDetailsRequest = Dalsavik.IM.Model.Requests.LoadMeetingDetailsRequest;
using Meeting = Dalsavik.IM.Model.Domain.Meetings.Meeting;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class LoadMeetingDetailsHandler : RequestHandler<LoadMeetingDetailsRequest, MeetingDetailsLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMeetingsRepository m_MeetingsRepository;

        public LoadMeetingDetailsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IMeetingsRepository meetingsRepository)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_MeetingsRepository = meetingsRepository;
        }

        public override Response Handle(LoadMeetingDetailsRequest request)
        {
            MeetingDetailsLoadedResponse pbResponse;
            using (var session = m_sessionStore.OpenSession())
            {
                pbResponse = DoLoad(session, request);
            }
            var response = m_mappingEngine.Map<MeetingDetailsLoadedResult>(pbResponse);

            // The lookup uses the id from the request, not any id in the reply.
            var meeting = m_MeetingsRepository.FindById(request.Id);
            
            // A missing meeting, a different stored type, or null or empty events all leave the
            // repository entry untouched.
            if (meeting != null && meeting as Meeting != null && response.Events != null && response.Events.Any())
            {
                var lMeeting = meeting as Meeting;
                // Last takes the final event in the mapped order, so which event counts as newest
                // depends on the order of the reply.
                lMeeting.LastLoadedTimeStamp = response.Events.Last().TimeStamp;
            }                         
            return response;
        }


        protected virtual MeetingDetailsLoadedResponse DoLoad(ISession session, LoadMeetingDetailsRequest request)
        {
            // A missing request timestamp is sent as 0. A present one is converted to UTC before
            // becoming a Unix timestamp.
            return session.Request<MeetingDetailsLoadedResponse>(
                RequestBuilder.LoadMeetingDetails(20, request.Id.ToByteString(), !request.TimeStamp.HasValue ? 0L : request.TimeStamp.Value.ToUniversalTime().ToUnixTimestamp()),
                DalsavikResponse.MeetingDetailsLoadedResponse);
        }
    }
}
