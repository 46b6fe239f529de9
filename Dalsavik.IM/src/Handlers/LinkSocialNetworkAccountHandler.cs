/*
 * Links a social network account to the signed-in user. The network type, converted to its
 * protocol string, and the account Id are sent over a general session opened for this one request;
 * no reply is read and no local state is touched.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;


namespace Dalsavik.IM.Handlers
{
    internal class LinkSocialNetworkAccountHandler:OneWayRequestHandler<LinkSocialNetworkAccountRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public LinkSocialNetworkAccountHandler(ISessionStore sessionStore)
        {
            this.m_sessionStore = sessionStore;
        }


        public override void Handle(LinkSocialNetworkAccountRequest request)
        {
            using(var session=m_sessionStore.OpenSession())
            {
                DoLink(session, request);
            }
        }

        protected virtual void DoLink(ISession session, LinkSocialNetworkAccountRequest request)
        {
            session.Request(RequestBuilder.LinkSocialNetworkAccount(request.SocialNetworkType.ToProtocolString(), request.SocialNetworkId));
        }
    }
}
