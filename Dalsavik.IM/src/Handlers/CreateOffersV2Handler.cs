/*
 * Sends media session offers for a conference to a set of peers and reports which peers succeeded
 * and which failed. Handle returns an empty result at once when there are no offers. Otherwise it
 * opens a media session for the conference id and calls the overridable DoCreateOffers. That
 * method turns each peer and SDP pair into a protobuf offer through CreateOffer, CreateDescription
 * and CreateCandidate. It sends the offers with the conference security token and the id from the
 * user session holder. The peer ids in the reply are converted back to Guids.
 */
using System;
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Media.Peer;
using Dalsavik.Media.Settings;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class CreateOffersV2Handler : RequestHandler<CreateOffersV2Request, OffersCreatedV2Result>
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;        

        public CreateOffersV2Handler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;            
        }        

        public override Response Handle(CreateOffersV2Request request)
        {
            var result = new OffersCreatedV2Result();
            // With zero offers no media session is opened, and the result lists are not assigned
            // here.
            if (request.Offers.Count == 0)
            { 
                return result;
            }
            OffersCreatedV2Response response;
            // The media session is opened per conference, keyed by the conference id.
            using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
            {                
                response = DoCreateOffers(session, request);
            }                     
            // Succeeded entries are bare peer ids, while failed entries are objects that carry a
            // peer id, hence the two different projections.
            result.Succeded = response.SuccededPeerIdsList.Select(p => p.ToGuid()).ToList();
            result.Failed = response.FailedPeersList.Select(p => p.PeerId.ToGuid()).ToList();
            return result;
        }

        protected virtual OffersCreatedV2Response DoCreateOffers(ISession session, CreateOffersV2Request request)
        {
            // Each key is the target peer's Guid and each value its SDP message, giving one offer
            // per entry. ToList builds every offer before the request is sent.
            var offers = request.Offers.Select(x => CreateOffer(x.Key, x.Value)).ToList();
            var response = session.Request<OffersCreatedV2Response>(
                                RequestBuilder.CreateConferenceOffersV2(request.Conference.Id.ToByteString(),
                                                                        request.Conference.SecurityToken,
                                                                        m_sessionHolder.Id.ToByteString(),
                                                                        offers), DalsavikResponse.OffersCreatedV2Response);
            return response;
        }

        /// <summary>
        /// Builds one offer addressed to the given peer, with its session description and every
        /// candidate from its SDP message.
        /// </summary>
        private static CreateConferenceOffersV2Request.Types.Offer CreateOffer(Guid peer, SdpMessage sdp)
        {
            return CreateConferenceOffersV2Request.Types.Offer.CreateBuilder()
                        .SetToPeerId(peer.ToByteString())
                        .SetSessionDescription(CreateDescription(sdp.Description))
                        .AddRangeSessionCandidates(sdp.Candidates.Select(CreateCandidate))
                        .Build();            
        }

        /// <summary>
        /// Copies the description type and SDP text unchanged into the protobuf form.
        /// </summary>
        private static ConferenceSessionDescription CreateDescription(SdpDescription description)
        {
            return ConferenceSessionDescription.CreateBuilder()
                        .SetType(description.Type)
                        .SetSdp(description.Sdp)
                    .Build();
        }

        /// <summary>
        /// Copies the media id, m-line index and candidate SDP line unchanged.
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
