/*
 * Passes an access token for a social network account to the server. The network is converted to
 * its protocol string and sent together with the token in one request, over a session opened and
 * disposed in Handle.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on set social network access token.
	/// </summary>
	internal class SetSocialNetworkAccessTokenHandler : OneWayRequestHandler<SetSocialNetworkAccessTokenRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public SetSocialNetworkAccessTokenHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override void Handle(SetSocialNetworkAccessTokenRequest request)
		{
			using (ISession session = m_sessionStore.OpenSession())
			{
				DoSet(session, request);
			}
		}

		protected virtual void DoSet(ISession session, SetSocialNetworkAccessTokenRequest request)
		{
			// The token is sent exactly as given. No error callback is supplied here, unlike the
			// password reset.
			session.Request(RequestBuilder.SetSocialNetworkAccountAccessTokenRequest(request.SocialNetwork.ToProtocolString(), request.AccessToken));
		}
	}
}
