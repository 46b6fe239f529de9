/*
 * Tells the server that a meeting has been read up to a given time, as a one-way request with no
 * result. Handle opens a session around the overridable Doread and disposes it afterwards.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;


namespace Dalsavik.IM.Handlers
{
    internal class ReadMeetingHandler : OneWayRequestHandler<ReadMeetingRequest>
    {
        private readonly ISessionStore m_sessionStore;
        
        public ReadMeetingHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }
        
        public override void Handle(ReadMeetingRequest request)
        {            
            using (var session = m_sessionStore.OpenSession())
            {
                Doread(session, request);
            }
        }

        protected virtual void Doread(ISession session, ReadMeetingRequest request)
        {
                        
            // The meeting id goes out as a byte string and the timestamp as a Unix timestamp
            // without UTC conversion. No reply type is named, so nothing is read back.
            session.Request(RequestBuilder.ReedMeeting(request.MeetingId.ToByteString(),request.TimeStamp.ToUnixTimestamp())
            );
        }        
    }
}
