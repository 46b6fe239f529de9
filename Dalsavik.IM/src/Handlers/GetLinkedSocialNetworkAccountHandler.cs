/*
 * Answers a linked-account query by opening a session from the store, sending one request built
 * from the social network's protocol string, and returning the account id from the reply as a
 * string result. The session is disposed before the result is built, so only the received response
 * is read afterwards.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    /// <summary>
    /// Returns the id of the user's account on the given social network.
    /// </summary>
    internal class GetLinkedSocialNetworkAccountHandler : RequestHandler<GetLinkedSocialNetworkAccountRequest, StringResult>
    {
        #region Members
        private readonly ISessionStore m_sessionStore;
        #endregion

        public GetLinkedSocialNetworkAccountHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override Response Handle(GetLinkedSocialNetworkAccountRequest request)
        {
            SocialNetworkLinkGetResponse response;
            // The using block disposes the session even when DoGet throws, and the exception then
            // propagates out of Handle.
            using (var session = m_sessionStore.OpenSession())
            {
                response = DoGet(session, request);
            }

            // Value is whatever the response holds, even when the response has no account id set.
            return new StringResult
                       {
                           Value = response.SocialNetworkAccountId
                       };
        }

        /// <summary>
        /// Protected and virtual, so a subclass can replace the session call without touching
        /// Handle.
        /// </summary>
        protected virtual SocialNetworkLinkGetResponse DoGet(ISession session, GetLinkedSocialNetworkAccountRequest request)
        {
            return session.Request<SocialNetworkLinkGetResponse>(RequestBuilder.GetSocialNetworkLinkAccount(request.SocialNetwork.ToProtocolString()), DalsavikResponse.SocialNetworkLinkGetResponse);
        }
    }

}
