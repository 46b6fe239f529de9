/*
 * Sends a conference answer, made of an SDP description and its candidates, to one peer over a
 * media session opened for the conference. The request carries the conference id and security
 * token, this user's id from the session holder and the target peer id. The reply names either a
 * succeeded peer id or a failed peer. Handle turns whichever is present into a Guid with a
 * matching success flag.
 */
using System.Linq;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Media.Peer;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class CreateAnswerV2Handler : RequestHandler<CreateAnswerV2Request, AnswersCreatedV2Result>
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;

        public CreateAnswerV2Handler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
        }

        public override Response Handle(CreateAnswerV2Request request)
        {
            AnswerCreatedV2Response response = null;
            // Opened per call for this conference and disposed as soon as the reply is in.
            using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
            {
                response = DoCreateAnswer(session, request);
            }

            AnswersCreatedV2Result id = new AnswersCreatedV2Result();

            // For example, a reply with SuccededPeerId set gives ID as that id converted to a Guid
            // and Succeded as true. Otherwise FailedPeer.PeerId is used and Succeded is false.
            if (response.HasSuccededPeerId)
            {
                id.ID = response.SuccededPeerId.ToGuid();
                id.Succeded = true;
            }
            else
            {
                id.ID = response.FailedPeer.PeerId.ToGuid();
                id.Succeded = false;
            }
            return id;
        }

        protected virtual AnswerCreatedV2Response DoCreateAnswer(ISession session, CreateAnswerV2Request request)
        {
            // Candidates are converted by a lazy Select, so CreateCandidate runs only when the
            // request builder enumerates the sequence.
            AnswerCreatedV2Response response = session.Request<AnswerCreatedV2Response>(
                RequestBuilder.CreateConferenceAnwserV2(
                    request.Conference.Id.ToByteString(), request.Conference.SecurityToken, m_sessionHolder.Id.ToByteString(), request.To.ToByteString(),
                    CreateDescription(request.Answer.Description), request.Answer.Candidates.Select(CreateCandidate)), 
            DalsavikResponse.AnswerCreatedV2Response);
            return response;
        }

        /// <summary>
        /// Copies the type and SDP text into the protocol message. CreateCandidate below copies
        /// SdpMid, SdpMLineIndex and SDP the same way.
        /// </summary>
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
