/*
 * Sends SDP offers from the current user to one or more peers of a regular conference. An empty
 * Offers collection ends Handle before any session is opened. Otherwise a media session keyed by
 * the conference id is opened and disposed around DoCreateOffers. That method converts each
 * peer/SdpMessage pair into a protocol offer. It sends them all in one request that also carries
 * the conference's security token and the user id from the session holder.
 */
using System;
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using CreateMediaOffersRequestOffer = Dalsavik.Protobuf.Protocol.CreateConferenceOffersRequest.Types.Offer;

namespace Dalsavik.IM.Handlers
{
	internal class CreateOffersHandler : OneWayRequestHandler<CreateOffersRequest>
	{
		private readonly IMediaSessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;

		public CreateOffersHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
		{
			m_sessionStore = sessionStore;
			m_sessionHolder = sessionHolder;
		}

		public override void Handle(CreateOffersRequest request)
		{
			if (request.Offers.Count == 0)
			{
				return;
			}

			using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
			{
				DoCreateOffers(session, request);
			}
		}
		
		protected virtual void DoCreateOffers(ISession session, CreateOffersRequest request)
		{
			// Offers are materialised with ToList, so every peer's offer is converted before
			// anything is sent. An exception for one peer means no request goes out.
			var offers = request.Offers.Select(x => CreateOffer(x.Key, x.Value)).ToList();
			session.Request(RequestBuilder.CreateConferenceOffers(
				request.Conference.Id.ToByteString(), request.Conference.SecurityToken, 
				m_sessionHolder.Id.ToByteString(), 
				offers));
        }

        /// <summary>
        /// Builds one offer per peer. The target id comes from the Guid, and the description and
        /// every candidate come from the SdpMessage.
        /// </summary>
        private static CreateMediaOffersRequestOffer CreateOffer(Guid peer, SdpMessage sdp)
        {
            return CreateMediaOffersRequestOffer.CreateBuilder()
                .SetToPeerId(peer.ToByteString())
                .SetSessionDescription(CreateDescription(sdp.Description))
                .AddRangeSessionCandidates(sdp.Candidates.Select(CreateCandidate)).Build();
        }

        private static ConferenceSessionDescription CreateDescription(SdpDescription description)
        {
            return ConferenceSessionDescription.CreateBuilder().SetType(description.Type).SetSdp(description.Sdp).Build();
        }

        private static ConferenceSessionCandidate CreateCandidate(SdpCandidate candidate)
        {
            return ConferenceSessionCandidate.CreateBuilder().SetSdpMid(candidate.SdpMid).SetSdpMlineIndex(candidate.SdpMLineIndex).SetSdp(candidate.Sdp).Build();
        }
    }
}
