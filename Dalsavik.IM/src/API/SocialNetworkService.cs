/*
 * Exposes social-network account operations as asynchronous calls: linking an account, reading the
 * link, removing it, getting and setting an access token, and loading, sending and resolving
 * invitations. Each method only packs its arguments into a request object and passes it, with the
 * caller's callback, to the shared IRequestExecutor. All work and all outcome reporting happen
 * wherever the executor delivers that request. No state is kept between calls beyond the injected
 * executor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Handlers;

namespace Dalsavik.IM.API
{
    internal class SocialNetworkService : ISocialNetworkService
    {
        /// <summary>
        /// Set once in the constructor and used by every method to dispatch. A null executor is not
        /// rejected here and would only fail on the first call.
        /// </summary>
        private readonly IRequestExecutor m_requestExecutor;

        public SocialNetworkService(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

		#region Linking

		/// <summary>
		/// The callback type has no result parameter, unlike the StringResult callbacks used to
		/// read the link or the token.
		/// </summary>
		public void LinkAccount(SocialNetworkType socialNetwork, String socialNetworkId, Action<Model.ExecutionCallback> callback)
		{
			var linkSocialNetworkAccountRequest = new LinkSocialNetworkAccountRequest
			{
				SocialNetworkType = socialNetwork,
                SocialNetworkId = socialNetworkId
			};
		    m_requestExecutor.DispatchAsync(linkSocialNetworkAccountRequest, callback);
		}

		/// <summary>
		/// The linked account comes back as a StringResult in the callback. The method itself
		/// returns nothing.
		/// </summary>
		public void GetLinkedAccount(SocialNetworkType socialNetwork, Action<Model.ExecutionCallback<StringResult>> callback)
		{
			var getLinkedAccountRequest = new GetLinkedSocialNetworkAccountRequest
			{
				SocialNetwork = socialNetwork
			};

			m_requestExecutor.DispatchAsync(getLinkedAccountRequest, callback);
		}

        public void RemoveLinkedAccount(SocialNetworkType socialNetwork, Action<Model.ExecutionCallback> callback)
        {
            var removeLinkRequest = new RemoveSocialNetworkLinkRequest
            {
                SocialNetwork = socialNetwork
            };

            m_requestExecutor.DispatchAsync(removeLinkRequest, callback);
        }

		#endregion

		#region Access Token

		public void GetAccessToken(SocialNetworkType socialNetwork, Action<Model.ExecutionCallback<StringResult>> callback)
		{
			var getSocialNetworkAccessTokenRequest = new GetSocialNetworkAccessTokenRequest
			{
				SocialNetwork = socialNetwork
			};

			m_requestExecutor.DispatchAsync(getSocialNetworkAccessTokenRequest, callback);
		}

		/// <summary>
		/// The token is passed through as given, with no check here for null or empty strings.
		/// </summary>
		public void SetAccessToken(SocialNetworkType socialNetwork, String accessToken, Action<Model.ExecutionCallback> callback)
		{
			var setSocialNetworkAccessTokenRequest = new SetSocialNetworkAccessTokenRequest
			{
				SocialNetwork = socialNetwork,
				AccessToken = accessToken
			};

			m_requestExecutor.DispatchAsync(setSocialNetworkAccessTokenRequest, callback);
		}

		#endregion

	    #region Invitation
	    // Invitations

	    public void LoadSocialNetworkInvitations(SocialNetworkType socialNetworkType, Action<Model.ExecutionCallback<SocialNetworkInvitationsLoadedResult>> callback)
	    {
            var request = new LoadSocialNetworkInvitationsRequest
            {
                SocialNetworkType = socialNetworkType
            };

            m_requestExecutor.DispatchAsync(request, callback);
	    }

	    /// <summary>
	    /// ToList copies the invitations into a list at call time. A lazy sequence is therefore
	    /// enumerated once here, and later changes to the source do not reach the request. A null
	    /// sequence throws ArgumentNullException before anything is dispatched.
	    /// </summary>
	    public void SendSocialNetworkInvitations(SocialNetworkType socialNetworkType, IEnumerable<SocialNetworkInvitation> invitations, Action<Model.ExecutionCallback> callback)
	    {
		    var request = new SendSocialNetworkInvitationsRequest
		    {
			    SocialNetworkType = socialNetworkType,
			    Invitations = invitations.ToList()
		    };

            m_requestExecutor.DispatchAsync(request, callback);
	    }

	    /// <summary>
	    /// The account ids are copied the same way as the invitations above, and a null sequence
	    /// throws the same way. The callback receives a GetAssociatedDalsavikAccountsResult for the
	    /// given network.
	    /// </summary>
	    public void GetAssociatedDalsavikAccounts(SocialNetworkType socialNetworkType, IEnumerable<String> accountIds, Action<Model.ExecutionCallback<GetAssociatedDalsavikAccountsResult>> callback)
	    {
	        var request = new GetAssociatedDalsavikAccountsRequest
	        {
	            SocialNetworkType = socialNetworkType,
	            AccountIds = accountIds.ToList()
	        };

            m_requestExecutor.DispatchAsync(request, callback);
	    }

	    #endregion
    }
}
