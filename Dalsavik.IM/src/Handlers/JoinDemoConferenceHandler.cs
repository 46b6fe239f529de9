/*
 * Joins a demo conference that already exists as a DemoConference object, then fills in its
 * participants. Handle initialises core media on the conference and registers and opens a media
 * session at the conference's manager host and port. It sends the join request, maps each returned
 * participant's user to a ShortProfile and adds it to the conference. Any failure on this path
 * dispatches a LeaveDemoConferenceRequest for the same conference and rethrows. DoNotify pushes a
 * joined notice over the regular session and ignores failures. CreateOffer and its helpers turn an
 * SdpMessage into the protobuf offer used by a join request.
 */
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.Protobuf.Model;
using JoinDemoConferenceRequest = Dalsavik.IM.Model.Requests.JoinDemoConferenceRequest;
using LeaveDemoConferenceRequest = Dalsavik.IM.Model.Requests.LeaveDemoConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;

namespace Dalsavik.IM.Handlers
{
    internal class JoinDemoConferenceHandler : RequestHandler<JoinDemoConferenceRequest, ConferenceResult>
    {
        private readonly IConferenceRepository m_repository;
        private readonly IUserSessionHolder m_userSessionHolder;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IRequestExecutor m_requestExecutor;
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMediaSessionStore m_mediaSessionStore;

        public JoinDemoConferenceHandler(IMediaSessionStore mediaSessionStore, IConferenceRepository repository, IUserSessionHolder userSessionHolder, IMonitoringEngine monitoringEngine, IRequestExecutor requestExecutor, ISessionStore sessionStore, IMappingEngine mappingEngine)
        {
            m_mediaSessionStore = mediaSessionStore;
            m_repository = repository;
            m_userSessionHolder = userSessionHolder;
            m_monitoringEngine = monitoringEngine;
            m_requestExecutor = requestExecutor;
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
        }

        public override Response Handle(JoinDemoConferenceRequest request)
        {
            var conference = request.Conference;
            try
            {
                // Runs inside the try, so a failure while initialising media also triggers the
                // leave request.
                conference.InitCoreMedia();

                DemoConferenceJoinedResponse response;
                // CreateMediaSession registers the session before opening it, using the same
                // conference id for both steps; the session is closed before participants are
                // added.
                using (var session = CreateMediaSession(conference))
                {
                    response = DoJoin(session, conference);
                }

                // Each participant in the reply is mapped and added in turn. An empty list adds no
                // demo users, and a mapping failure partway through leaves the earlier users added
                // when the catch runs.
                foreach (var participant in response.ParticipantsList)
                {
                    var shortProfile = m_mappingEngine.Map<ShortProfile>(participant.User);
                    conference.AddDemoUser(shortProfile);
                }
            }
            catch
            {
                // Dispatches the leave for the same conference, then throw without an argument
                // rethrows the original exception with its stack trace.
                m_requestExecutor.Dispatch(new LeaveDemoConferenceRequest {Conference = conference});
                throw;
            }

            return new ConferenceResult {Conference = conference};
        }

        protected virtual ISession CreateMediaSession(BaseConference conference)
        {
            m_mediaSessionStore.RegisterMediaSession(conference.ManagerHost, conference.ManagerPort, conference.Id);
            return m_mediaSessionStore.OpenMediaSession(conference.Id);
        }

        protected virtual DemoConferenceJoinedResponse DoJoin(ISession session, DemoConference conference)
        {
            // Sends the conference id and the user session holder's id as byte strings; the second
            // argument names the response extension expected back.
            var response = session.Request<DemoConferenceJoinedResponse>(
                                RequestBuilder.JoinDemoConference(conference.Id.ToByteString(), m_userSessionHolder.Id.ToByteString()),
                                DalsavikResponse.DemoConferenceJoinedResponse);
            return response;
        }

        protected virtual void DoNotify(Conference conference)
        {
            // Every exception, including one from opening the session, is caught and dropped, so a
            // failed notification never reaches the caller.
            try
            {

                using (var session = m_sessionStore.OpenSession())
                {
                    session.Push(PushBuilder.ConferenceJoined(conference.Id.ToByteString()));
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the nested protobuf Offer from the SDP message's description and all of its
        /// candidates, each candidate converted by CreateCandidate in list order.
        /// </summary>
        private static Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest.Types.Offer CreateOffer(SdpMessage sdp)
        {
            return Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest.Types.Offer.CreateBuilder()
                         .SetSessionDescription(CreateDescription(sdp.Description))
                         .AddRangeSessionCandidates(sdp.Candidates.Select(CreateCandidate))
                         .Build();
        }

        private static ConferenceSessionDescription CreateDescription(SdpDescription description)
        {
            return ConferenceSessionDescription.CreateBuilder()
                                         .SetType(description.Type)
                                         .SetSdp(description.Sdp)
                                         .Build();
        }

        /// <summary>
        /// Copies SdpMid, SdpMLineIndex and Sdp of one candidate into the protobuf candidate.
        /// </summary>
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
