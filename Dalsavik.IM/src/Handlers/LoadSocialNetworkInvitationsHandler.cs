/*
 * Asks the server which account ids have social-network invitations for a given network type and
 * returns those ids. The network type is converted to its protocol string in the virtual DoLoad. A
 * short-lived session is used only for that request. Nothing is mapped or stored in a repository;
 * the ids are copied straight into the result.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Protocol;
using System.Linq;
using LoadSocialNetworkInvitationsRequest = Dalsavik.IM.Model.Requests.LoadSocialNetworkInvitationsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class LoadSocialNetworkInvitationsHandler : RequestHandler<LoadSocialNetworkInvitationsRequest, SocialNetworkInvitationsLoadedResult>
	{
		private readonly ISessionStore m_sessionStore;

		public LoadSocialNetworkInvitationsHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override Response Handle(LoadSocialNetworkInvitationsRequest request)
		{
			SocialNetworkInvitationsLoadedResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLoad(session, request);
			}

			// Select(x => x).ToList() copies the ids into a new list, so the result does not share
			// the response's list. An empty reply gives an empty list.
			return new SocialNetworkInvitationsLoadedResult { AccountIds = response.AccountIdsList.Select(x => x).ToList() };
		}

		protected virtual SocialNetworkInvitationsLoadedResponse DoLoad(ISession session, LoadSocialNetworkInvitationsRequest request)
		{
			return session.Request<SocialNetworkInvitationsLoadedResponse>(Protobuf.Model.RequestBuilder.LoadSocialNetworkInvitations(request.SocialNetworkType.ToProtocolString()), DalsavikResponse.SocialNetworkInvitationsLoadedResponse);
		}
	}

}
