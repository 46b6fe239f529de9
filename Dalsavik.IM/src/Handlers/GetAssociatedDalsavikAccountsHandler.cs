/*
 * Looks up which accounts are linked to a set of social network account ids. Handle sends the
 * network type and all ids in one request through DoGet, and closes the session before any mapping
 * starts. Each returned linked account then becomes a dictionary entry keyed by its social network
 * account id, whose value is the mapped ShortProfile.
 */
using System.Collections.Generic;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Response = Dalsavik.IM.Engine.Execution.Response;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;

namespace Dalsavik.IM.Handlers
{
    internal class GetAssociatedDalsavikAccountsHandler : RequestHandler<GetAssociatedDalsavikAccountsRequest, GetAssociatedDalsavikAccountsResult>
    {
        #region Members
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        #endregion

        public GetAssociatedDalsavikAccountsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
        }

        public override Response Handle(GetAssociatedDalsavikAccountsRequest request)
        {
            LinkedAccountGetResponse response;
            using (var session = m_sessionStore.OpenSession())
            {
                response = DoGet(session, request);                
            }

            // Only accounts present in the reply are added, so ids with no linked account get no
            // entry; an empty reply gives an empty dictionary.
            var result = new Dictionary<string, IBaseProfile>();
            foreach (var account in response.LinkedAccountsList)
            {
                var profile = m_mappingEngine.Map<ShortProfile>(account.ShortProfile);
                // Dictionary.Add throws ArgumentException if the reply lists the same social
                // network account id twice.
                result.Add(account.SocialNetworkAccountId, profile);
            }

            return new GetAssociatedDalsavikAccountsResult
                       {
                           AssociatedDalsavikAccounts = result
                       };
        }

        protected virtual LinkedAccountGetResponse DoGet(ISession session, GetAssociatedDalsavikAccountsRequest request)
        {
            // The social network type is sent as its protocol string, and the reply is requested
            // typed as LinkedAccountGetResponse.
            return session.Request<LinkedAccountGetResponse>(
                RequestBuilder.GetLinkedSocialNetworkAccounts(request.SocialNetworkType.ToProtocolString(),
                                                              request.AccountIds), DalsavikResponse.LinkedAccountGetResponse);
        }
    }

}
