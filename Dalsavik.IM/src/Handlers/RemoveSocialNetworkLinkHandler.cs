/*
 * Declares a one-way request that names a social network, and a handler that asks the server, over
 * a session opened per call, to remove the link to that network's account.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	internal class RemoveSocialNetworkLinkRequest : OneWayRequest
	{
		/// <summary>
		/// This value is converted to its protocol string form before it is sent.
		/// </summary>
		public SocialNetworkType SocialNetwork { get; set; }
	}



	/// <summary>
	/// Handler on remove social network link.
	/// </summary>
	internal class RemoveSocialNetworkLinkHandler : OneWayRequestHandler<RemoveSocialNetworkLinkRequest>
	{
		private readonly ISessionStore m_sessionStore;


		public RemoveSocialNetworkLinkHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;

		}

		public override void Handle(RemoveSocialNetworkLinkRequest request)
		{
			// The session is opened for this single request and disposed when the call ends.
			using (ISession session = m_sessionStore.OpenSession())
			{
				DoRemove(session, request);
			}
		}

		protected virtual void DoRemove(ISession session, RemoveSocialNetworkLinkRequest request)
		{
			session.Request(RequestBuilder.RemoveSocialNeworkLinkAccount(request.SocialNetwork.ToProtocolString()));
		}
	}
}
