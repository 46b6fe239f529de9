/*
 * Sends a one-way request to schedule a conference for a set of users and e-mail addresses, with a
 * title, description, start time, duration and schedule. Handle opens a session around the
 * overridable DoSchedule and returns nothing.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using System;
using Google.ProtocolBuffers;
namespace Dalsavik.IM.Handlers
{
    internal class ScheduledConferenceHandler : OneWayRequestHandler<ScheduledConferenceRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public ScheduledConferenceHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;            
        }

        public override void Handle(ScheduledConferenceRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoSchedule(session, request);
            }
        }

        protected virtual void DoSchedule(ISession session, ScheduledConferenceRequest request)
        {
            // The start time is converted to UTC before the Unix timestamp. The duration is sent
            // as whole milliseconds through Convert.ToInt32, which rounds and throws
            // OverflowException above Int32.MaxValue, about 24.8 days. For example, 90 minutes
            // becomes 5400000.
            session.Request(RequestBuilder.ScheduleConference(request.MeetID,request.MeetingId.ToByteString(), request.UserIds.ToByteString(), request.Emails, request.Title, request.Description, request.StartAt.ToUniversalTime().ToUnixTimestamp(),
                                                                Convert.ToInt32(request.Duration.TotalMilliseconds), request.Schedule));
        }
    }
}
