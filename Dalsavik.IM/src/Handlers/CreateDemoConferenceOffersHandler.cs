/*
 * Sends SDP offers from the current user to several peers of a demo conference in one request.
 * Handle returns at once when Offers is empty. Otherwise it opens a media session keyed by the
 * conference id and disposes it around DoCreateOffers. DoCreateOffers turns each key/value pair of
 * Offers, a peer Guid and its SdpMessage, into one protocol offer through CreateOffer and the two
 * SDP conversion helpers. It then sends the list with the conference id and the user id from the
 * session holder. Unlike the regular conference offer request, no security token is included.
 */
using System;
using System.Collections.Generic;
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


using CreateDemoConferenceOffersRequestOffer = Dalsavik.Protobuf.Protocol.CreateDemoConferenceOffersRequest.Types.Offer;

namespace Dalsavik.IM.Handlers
{
	internal class CreateDemoConferenceOffersHandler : Dalsavik.IM.Engine.Execution.OneWayRequestHandler<Dalsavik.IM.Model.Requests.CreateDemoConferenceOffersRequest>
	{
		private readonly Dalsavik.IM.Services.Session.IMediaSessionStore m_sessionStore;
		private readonly Dalsavik.IM.Services.IUserSessionHolder m_sessionHolder;

		public CreateDemoConferenceOffersHandler(Dalsavik.IM.Services.Session.IMediaSessionStore sessionStore, Dalsavik.IM.Services.IUserSessionHolder sessionHolder)
		{
			m_sessionStore = sessionStore;
			m_sessionHolder = sessionHolder;
		}

		public override void Handle(Dalsavik.IM.Model.Requests.CreateDemoConferenceOffersRequest request)
		{
			// The empty check skips both opening the media session and sending a request. With,
			// for example, three entries, three offers go out in a single request.
			if (request.Offers.Count == 0)
			{
				return;
			}
			using (Dalsavik.IM.Services.Session.ISession value = m_sessionStore.OpenMediaSession(request.Conference.Id))
			{
				DoCreateOffers(value, request);
			}
		}

		protected virtual void DoCreateOffers(Dalsavik.IM.Services.Session.ISession session, Dalsavik.IM.Model.Requests.CreateDemoConferenceOffersRequest request)
		{
			// ToList converts every offer before the request is built. If conversion throws for
			// any peer, no request is sent at all.
			System.Collections.Generic.List<CreateDemoConferenceOffersRequestOffer> offers = request.Offers.Select(x => CreateOffer(x.Key, x.Value)).ToList();
			session.Request(Dalsavik.Protobuf.Model.RequestBuilder.CreateDemoConferenceOffers(request.Conference.Id.ToByteString(), m_sessionHolder.Id.ToByteString(), offers));
		}

		/// <summary>
		/// The Guid key becomes the target peer id. The SdpMessage supplies the description and all
		/// of its candidates, added in their original order.
		/// </summary>
		private static CreateDemoConferenceOffersRequestOffer CreateOffer(System.Guid peer, Dalsavik.Media.Peer.SdpMessage sdp)
		{
			CreateDemoConferenceOffersRequestOffer.Builder builder = CreateDemoConferenceOffersRequestOffer.CreateBuilder().SetToPeerId(peer.ToByteString()).SetSessionDescription(CreateDescription(sdp.Description)).AddRangeSessionCandidates(sdp.Candidates.Select(CreateCandidate));
			return builder.Build();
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
