/*
 * Starts a contact sync with an external network and returns the server's reply mapped to
 * ContactsResultSync. Handle opens a session, and DoSync sends the sync request with the
 * external-request timeout from settings and an error callback. HandleImportException turns a
 * server error into an IMException, and uses ExternalLoginError to pick the exception type from
 * the not-authorized cause.
 */
using AutoMapper;
using log4net;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Properties;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ExternalContactSyncRequest = Dalsavik.IM.Model.Requests.ExternalContactSyncRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class ExternalContactSyncHandler : RequestHandler<ExternalContactSyncRequest, ContactsResultSync>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExternalContactSyncHandler));
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;

        public ExternalContactSyncHandler(ISessionStore sessionStore, IMappingEngine mappingEngine)
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
        }

        public override Response Handle(ExternalContactSyncRequest request)
        {
            ContactsSyncResultResponse response;
            using (var session = m_sessionStore.OpenSession())
            {
                response = DoSync(session, request);
            }

            // Mapping runs after the using block, so it only works on the reply that has already
            // been received.
            var result = m_mappingEngine.Map<ContactsResultSync>(response);
            return result;
        }


        protected virtual ContactsSyncResultResponse DoSync(ISession session, ExternalContactSyncRequest request)
        {
            // The timeout is read from Settings.Default.ExternalRequestReplyTimeout, and
            // HandleImportException is passed in to convert error replies into exceptions.
            var response = session.Request<ContactsSyncResultResponse>(RequestBuilder.ExternalContactSync(request.ExternalNetwork),
                                                                        DalsavikResponse.ContactsSyncResultResponse,
                                                                        Settings.Default.ExternalRequestReplyTimeout,
                                                                        HandleImportException);
            return response;
        }

        protected virtual IMException HandleImportException(ErrorResponse response)
        {
            // Any exception while reading the not-authorized cause is caught by the bare catch and
            // reported as ConnectionFailedException instead.
            try
            {
                var error = response.GetExtension(DalsavikResponse.NotAuthorizedErrorResponse).Cause;
                return ExternalLoginError(error);
            }
            catch
            {
                return new ConnectionFailedException();
            }
        }

        /// <summary>
        /// FACEBOOK_ACCOUNT_ALREADY_LINKED gives an AlreadyLinkedNetworkException for FACEBOOK,
        /// DALSAVIK_ACCOUNT_ALREADY_LINKED gives the same for DALSAVIK, and every other cause gives
        /// UnexpectedException.
        /// </summary>
        public static IMException ExternalLoginError(NotAuthorizedError.Types.NotAuthorizedCause error)
        {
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
