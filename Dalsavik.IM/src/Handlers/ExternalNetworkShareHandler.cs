/*
 * Asks the server to share to an external network and returns nothing on success. Handle opens a
 * session, and DoShare sends the request with an error converter and the external-request timeout.
 * Error replies become IMExceptions through HandleImportException and ExternalLoginError, which
 * repeat the mapping used by the contact sync handler.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Properties;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ExternalNetworkShareRequest = Dalsavik.IM.Model.Requests.ExternalNetworkShareRequest;

namespace Dalsavik.IM.Handlers
{
    internal class ExternalNetworkShareHandler : OneWayRequestHandler<ExternalNetworkShareRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public ExternalNetworkShareHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(ExternalNetworkShareRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoShare(session, request);
            }
        }

        protected virtual void DoShare(ISession session, ExternalNetworkShareRequest request)
        {
            // Here the error callback comes before the timeout, the reverse of the argument order
            // in the contact sync call.
            session.Request(RequestBuilder.ExternalNetworkShare(request.Network), HandleImportException, Settings.Default.ExternalRequestReplyTimeout);
        }

        protected virtual IMException HandleImportException(ErrorResponse response)
        {
            try
            {
                // A failure while reading the cause falls to the bare catch and becomes
                // ConnectionFailedException.
                var error = response.GetExtension(DalsavikResponse.NotAuthorizedErrorResponse).Cause;
                return ExternalLoginError(error);
            }
            catch
            {
                return new ConnectionFailedException();
            }
        }

        public static IMException ExternalLoginError(NotAuthorizedError.Types.NotAuthorizedCause error)
        {
            // Only the two already-linked causes get their own exception; every other cause yields
            // UnexpectedException.
            switch (error)
            {
                case NotAuthorizedError.Types.NotAuthorizedCause.FACEBOOK_ACCOUNT_ALREADY_LINKED:
                    return new AlreadyLinkedNetworkException(ExternalNetworkType.FACEBOOK);
                case NotAuthorizedError.Types.NotAuthorizedCause.DALSAVIK_ACCOUNT_ALREADY_LINKED:
                    return new AlreadyLinkedNetworkException(ExternalNetworkType.DALSAVIK);
                default:
                    return new UnexpectedException();
            }
        }
    }
}
