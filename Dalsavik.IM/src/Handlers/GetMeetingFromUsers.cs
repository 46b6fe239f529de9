/*
 * Asks the server for the meeting that belongs to a given set of guests and e-mail addresses and
 * returns it as a GuidResult mapped from the reply. Handle opens a session only for the call to
 * the overridable DoLoad and maps the reply after the session is disposed. Nothing is stored in a
 * repository or published.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class GetMeetingFromUsers : RequestHandler<GetMeetingFromUsersRequest, GuidResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;

        public GetMeetingFromUsers(ISessionStore sessionStore, IMappingEngine mappingEngine)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
        }


        public override Response Handle(GetMeetingFromUsersRequest request)
        {
            MeetingGetResponse pbResponse;
            using (var session = m_sessionStore.OpenSession())
            {
                // The session is disposed before mapping, so the mapping never runs against an
                // open connection.
                pbResponse = DoLoad(session, request);
            }

            //Using automapper in this case is overkill but it allow to follow the API architecture             
            var result = m_mappingEngine.Map<GuidResult>(pbResponse);            
            return result;
        }
        
        protected virtual MeetingGetResponse DoLoad(ISession session, GetMeetingFromUsersRequest request)
        {
            // Guest ids go out as a byte string and e-mails as given. Unlike meeting creation, no
            // history flag is sent.
            return session.Request<MeetingGetResponse>(
                RequestBuilder.GetMeetingByUsers(request.Guests.ToByteString(), request.Emails),
                DalsavikResponse.MeetingGetResponse);
        }
    }
}
