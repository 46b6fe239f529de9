/*
 * Joins the local user to a conference held by a media manager and reports the result. Handle
 * starts the conference's core media, registers and opens a media session keyed by the conference
 * Id, and sends the join request. It then copies each participant's status and device type from
 * the reply onto the conference. A failure in any of these steps dispatches a
 * LeaveConferenceRequest to tear the conference down, and the exception is rethrown. Only after a
 * successful join is a push notification sent over the general session, and AfterHandle publishes
 * a monitoring event for the joined conference.
 */
using System;
using System.Linq;
using AutoMapper;
using Google.ProtocolBuffers;
using log4net;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using System.Collections.Generic;
using Conference = Dalsavik.IM.Model.Domain.Conferences.Conference;
using JoinConferenceRequest = Dalsavik.IM.Model.Requests.JoinConferenceRequest;
using LeaveConferenceRequest = Dalsavik.IM.Model.Requests.LeaveConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;
namespace Dalsavik.IM.Handlers
{
    internal class JoinConferenceHandler : RequestHandler <JoinConferenceRequest , ConferenceResult > 
	{
        private readonly ISessionStore m_sessionStore;
        private readonly IMediaSessionStore m_mediaSessionStore;
        private readonly IUserSessionHolder m_userSessionHolder;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IRequestExecutor m_requestExecutor;
        private readonly IMappingEngine m_mappingEngine;

	    private static readonly ILog Logger = LogManager.GetLogger(typeof (JoinConferenceHandler));

		public JoinConferenceHandler( IMediaSessionStore  mediaSessionStore,IUserSessionHolder userSessionHolder,IMonitoringEngine monitoringEngine,
			IRequestExecutor  requestExecutor, ISessionStore  sessionStore, IMappingEngine  mappingEngine) 
		{
            this.m_mediaSessionStore = mediaSessionStore;
            this.m_userSessionHolder = userSessionHolder;
            this.m_monitoringEngine = monitoringEngine;
            this.m_requestExecutor = requestExecutor;
            this.m_sessionStore = sessionStore;
            this.m_mappingEngine = mappingEngine;

		}

        public override Response Handle(JoinConferenceRequest  request)
		{
            Conference conference = request.Conference;

		    try
            {
                // Core media starts before any network call. It sits inside the try, so a failure
                // here also dispatches the leave request that stops it again.
                conference.InitCoreMedia();

                ConferenceJoinedResponse response;

                // The media session lives only for the join round trip. It is disposed before the
                // participant list is processed, so updating users needs no open session.
                using (var session = CreateMediaSession(conference))
                {
                    response = DoJoin(session, conference, null);
                }

                var sdps = new Dictionary<Guid, SdpMessage>();

                // Each participant in the join reply is applied to the conference by user Id. An
                // empty list means this loop changes no users.
                foreach (var participant in response.ParticipantsList)
                {
                    var id = participant.UserId.ToGuid();

                    var status = participant.Status;
                    conference.UpdateUser(id, m_mappingEngine.Map<ConferenceUserStatus>(participant.Status), participant.DeviceType.ToUserDeviceType());
                }
            }
            catch
            {
               // Any exception from starting media, opening the session, the join request or the
               // participant updates lands here. A leave request for the same conference is
               // dispatched, and its handler stops media, ends the media session and removes the
               // conference. The original exception is then rethrown unchanged.
               m_requestExecutor.Dispatch(new LeaveConferenceRequest {Conference = conference});
               throw;
            }
            // This call is outside the try, so a notification problem can never trigger the leave
            // path. DoNotify also swallows its own exceptions.
            DoNotify(conference);
            return new ConferenceResult {Conference = conference};
		}


        public override void AfterHandle(JoinConferenceRequest request)
        {
            m_monitoringEngine.Publish(new ConferenceJoinedMonitorEvent {Conference = request.Conference});
        }

        /// <summary>
        /// Registration must come first because it supplies the manager host and port. The open
        /// call after it finds the session by conference Id alone, the same key
        /// LeaveConferenceHandler later uses to reopen and end it.
        /// </summary>
        protected virtual ISession CreateMediaSession(Conference conference)
        {
            m_mediaSessionStore.RegisterMediaSession(conference.ManagerHost, conference.ManagerPort, conference.Id);
            return m_mediaSessionStore.OpenMediaSession(conference.Id);
        }

        /// <summary>
        /// Sends the conference Id, the security token and the current user's Id as byte strings,
        /// and expects a ConferenceJoinedResponse reply type.
        /// </summary>
        protected virtual ConferenceJoinedResponse DoJoin(ISession session, Conference conference, SdpMessage offer)
        {
            return session.Request <ConferenceJoinedResponse>(RequestBuilder.JoinConference(conference.Id.ToByteString(), conference.SecurityToken, m_userSessionHolder.Id.ToByteString(), null), DalsavikResponse.ConferenceJoinedResponse);
        }

        protected virtual void DoNotify(Conference conference)
        {
            // Any exception from opening the session or pushing is discarded, so the join still
            // returns its ConferenceResult when the notification cannot be delivered.
            try
            {
                using (var session = m_sessionStore.OpenSession())
                {
                    session.Push(PushBuilder.ConferenceJoined(conference.Id.ToByteString()));
                }
            }
                // ReSharper disable EmptyGeneralCatchClause
            catch
                // ReSharper restore EmptyGeneralCatchClause
            {
            }
        }



        private static Dalsavik.Protobuf.Protocol.JoinConferenceRequest.Types.Offer CreateOffer(SdpMessage sdp)
        {
            return Dalsavik.Protobuf.Protocol.JoinConferenceRequest.Types.Offer.CreateBuilder()
                                        .SetSessionDescription(CreateDescription(sdp.Description))
                                        .AddRangeSessionCandidates(
                                            sdp.Candidates.Select(CreateCandidate))
                                        .Build();
        }

        private static ConferenceSessionDescription CreateDescription(SdpDescription description)
        {
            return ConferenceSessionDescription.CreateBuilder()
                                               .SetType(description.Type)
                                               .SetSdp(description.Sdp)
                                               .Build();
        }

        private static ConferenceSessionCandidate CreateCandidate(SdpCandidate candidate)
        {
            return ConferenceSessionCandidate.CreateBuilder()
                                             .SetSdpMid(candidate.SdpMid)
                                             .SetSdpMlineIndex(candidate.SdpMLineIndex)
                                             .SetSdp(candidate.Sdp)
                                             .Build();
        }
    }

    
}
