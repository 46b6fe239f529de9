/*
 * Asks the server to create a meeting for a set of guests and e-mail addresses, maps the returned
 * meeting and reconciles it with the meetings repository. If the repository holds no meeting with
 * that id, a meetings-added monitor event is published. Otherwise the stored instance is updated
 * from the new data and returned in place of the freshly mapped one, so callers keep working with
 * the single shared object. The repository lock is held across the lookup and the publish or
 * update.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using Meeting = Dalsavik.IM.Model.Domain.Meetings.Meeting;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class CreateMeetingFromUsersHandler : RequestHandler<CreateMeetingFromUsersRequest, MeetingLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMeetingsRepository m_MeetingsRepository;
        private readonly IMonitoringEngine m_monitoringEngine;

        public CreateMeetingFromUsersHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IMeetingsRepository meetingsRepository, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_MeetingsRepository = meetingsRepository;
            m_monitoringEngine = monitoringEngine;
        }
                
        public override Response Handle(CreateMeetingFromUsersRequest request)
        {
            MeetingCreatedResponse pbResponse;
            using (var session = m_sessionStore.OpenSession())
            {
                // DoLoad is virtual, so the server call can be replaced while the mapping and
                // repository steps stay the same.
                pbResponse = DoLoad(session, request);
            }

            var meeting = m_mappingEngine.Map<Meeting>(pbResponse.Meeting);
            
            //Check if the meeting already exist in the repository
            lock (m_MeetingsRepository.Lock)
            {
                // The lookup uses the id from the server reply, so a meeting the server returns
                // for an existing set of users is found here.
                var imeeting = m_MeetingsRepository.FindById(meeting.Id);
                if (imeeting == null)
                {
                    //The meeting is new, we need to notify all client concerned                                    
                    m_monitoringEngine.Publish(new MeetingsAddedMonitorEvent(meeting));
                }
                else
                {
                    // The stored entry is treated as the domain Meeting type so that it can be
                    // updated in place.
                    var local = imeeting as Meeting;
                    local.update(meeting);
                    // Returning the stored object means the result shares state with the
                    // repository entry rather than being a separate copy.
                    meeting = local;
                }
            }
            return new MeetingLoadedResult { InternalMeeting = meeting };
        }

        protected virtual MeetingCreatedResponse DoLoad(ISession session, CreateMeetingFromUsersRequest request)
        {
            // The guest ids are converted to a byte string. The e-mail addresses and the
            // KeepHistory flag are passed through unchanged.
            return session.Request<MeetingCreatedResponse>(
                RequestBuilder.CreateMeetingByUsers(request.Guests.ToByteString(), request.Emails, request.KeepHistory), 
                DalsavikResponse.MeetingCreatedResponse);            
        }
    }
}
