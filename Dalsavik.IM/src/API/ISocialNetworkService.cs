/*
 * Declares account linking, access-token storage and invitation handling for each social network.
 * Every method is keyed by a SocialNetworkType and reports through a callback.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Social networks: linked accounts, access tokens and invitations.
    /// </summary>
    public interface ISocialNetworkService
    {
        void LinkAccount(SocialNetworkType socialNetwork, String socialNetworkId, Action<ExecutionCallback> callback);

        /// <summary>
        /// GetLinkedAccount and GetAccessToken return their value as a StringResult. The linking,
        /// removal and setter methods report only an untyped ExecutionCallback.
        /// </summary>
        void GetLinkedAccount(SocialNetworkType socialNetwork, Action<ExecutionCallback<StringResult>> callback);

        void RemoveLinkedAccount(SocialNetworkType socialNetwork, Action<ExecutionCallback> callback);

        void GetAccessToken(SocialNetworkType socialNetwork, Action<ExecutionCallback<StringResult>> callback);

        void SetAccessToken(SocialNetworkType socialNetwork, String accessToken, Action<ExecutionCallback> callback);

        /// <summary>
        /// Takes a SocialNetworkType and no account or paging arguments.
        /// </summary>
        void LoadSocialNetworkInvitations(SocialNetworkType socialNetworkType, Action<ExecutionCallback<SocialNetworkInvitationsLoadedResult>> callback);

        /// <summary>
        /// Sends a batch of SocialNetworkInvitation objects for one network.
        /// </summary>
        void SendSocialNetworkInvitations(SocialNetworkType socialNetworkType, IEnumerable<SocialNetworkInvitation> invitations, Action<ExecutionCallback> callback);

        /// <summary>
        /// Takes account id strings for one network and reports a
        /// GetAssociatedDalsavikAccountsResult.
        /// </summary>
        void GetAssociatedDalsavikAccounts(SocialNetworkType socialNetworkType, IEnumerable<String> accountIds, Action<ExecutionCallback<GetAssociatedDalsavikAccountsResult>> callback);
    }
}
