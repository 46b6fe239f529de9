/*
 * Fetches an access token by opening one session from the store, sending one request built from
 * the social network's protocol string, and returning the token from the reply as a string result.
 * The session lasts for that single request only and is disposed before the result is built.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using GetSocialNetworkAccessTokenRequest = Dalsavik.IM.Model.Requests.GetSocialNetworkAccessTokenRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    /// <summary>
    /// Fetches the stored access token for the user's account on the given social network.
    /// </summary>
    internal class GetSocialNetworkAccessTokenHandler : RequestHandler<GetSocialNetworkAccessTokenRequest, StringResult>
    {
        #region Members
        private readonly ISessionStore m_sessionStore;
        #endregion

        public GetSocialNetworkAccessTokenHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override Response Handle(GetSocialNetworkAccessTokenRequest request)
        {
            SocialNetworkAccessTokenGetResponse response;
            // Disposal runs even if DoGet throws; the exception is not caught here and reaches the
            // caller of Handle.
            using (var session = m_sessionStore.OpenSession())
            {
                response = DoGet(session, request);
            }

            // The token is passed through unchanged as the string result.
            return new StringResult
                       {
                           Value = response.SocialNetworkAccessToken
                       };
        }

        /// <summary>
        /// Protected and virtual, so a subclass can supply the response without changing Handle or
        /// opening a live session.
        /// </summary>
        protected virtual  SocialNetworkAccessTokenGetResponse DoGet(ISession session, GetSocialNetworkAccessTokenRequest request)
        {
            return session.Request<SocialNetworkAccessTokenGetResponse>(RequestBuilder.GetSocialNetworkAccountAccessTokenRequest(request.SocialNetwork.ToProtocolString()), DalsavikResponse.SocialNetworkAccessTokenGetResponse);
        }
    }

}
