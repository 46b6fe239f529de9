/*
 * Sends a batch of invitations for one social network in a single request over a session. The
 * network type becomes its protocol string, and each invitation is converted with
 * ToProtocolInvitation into a list.
 */
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on send social network invitations.
	/// </summary>
	internal class SendSocialNetworkInvitationsRequestHandler : OneWayRequestHandler<SendSocialNetworkInvitationsRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public SendSocialNetworkInvitationsRequestHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override void Handle(SendSocialNetworkInvitationsRequest request)
		{
			using (ISession session = m_sessionStore.OpenSession())
			{
				DoSend(session, request);
			}
		}

		protected virtual void DoSend(ISession session, SendSocialNetworkInvitationsRequest request)
		{
			// ToList materialises the projection before the request is built, so each invitation
			// is converted once and in order. An empty collection yields an empty list.
			session.Request(RequestBuilder.SendSocialNetworkInvitations(request.SocialNetworkType.ToProtocolString(), request.Invitations.Select(x => x.ToProtocolInvitation()).ToList()));
		}
	}
}
