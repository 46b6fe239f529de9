/*
 * Sends the current user's SDP answer for a conference to one remote peer. Handle opens a media
 * session keyed by the conference id, and DoCreateAnswer builds a single request from the
 * conference id and security token, the user id from the session holder, the target peer id, and
 * the answer's description and candidates. The two static helpers turn media-layer SDP objects
 * into protocol messages field by field.
 */
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Handlers
{
	internal class CreateAnswerHandler : OneWayRequestHandler<CreateAnswerRequest>
	{
		private readonly IMediaSessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;

		public CreateAnswerHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
		{
			m_sessionStore = sessionStore;
			m_sessionHolder = sessionHolder;
		}

		public override void Handle(CreateAnswerRequest request)
		{
			using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
			{
				DoCreateAnswer(session, request);
			}
		}

		protected virtual void DoCreateAnswer(ISession session, CreateAnswerRequest request)
		{
			// Candidates are passed as an unevaluated Select, so each one is converted only when
			// that sequence is enumerated. An answer with zero candidates still sends its
			// description.
			session.Request(RequestBuilder.CreateConferenceAnwser(request.Conference.Id.ToByteString(), request.Conference.SecurityToken, m_sessionHolder.Id.ToByteString(),
				request.To.ToByteString(), CreateDescription(request.Answer.Description), request.Answer.Candidates.Select(CreateCandidate)));
		}


		/// <summary>
		/// Copies only the description type and SDP text into a built protocol message.
		/// </summary>
		private static ConferenceSessionDescription CreateDescription(SdpDescription description)
		{
			return ConferenceSessionDescription.CreateBuilder().SetType(description.Type).SetSdp(description.Sdp).Build();
		}

		/// <summary>
		/// Maps mid, m-line index and SDP text one to one from the media candidate.
		/// </summary>
		private static ConferenceSessionCandidate CreateCandidate(SdpCandidate candidate)
		{
			return ConferenceSessionCandidate.CreateBuilder().SetSdpMid(candidate.SdpMid).SetSdpMlineIndex(candidate.SdpMLineIndex).SetSdp(candidate.Sdp).Build();
		}
	}
}
