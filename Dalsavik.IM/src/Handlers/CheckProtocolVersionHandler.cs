/*
 * Checks that the client protocol version is accepted by the server and learns which host to use
 * afterwards. DoCheck sends CheckProtocolVersion over an anonymous session. On success it stores
 * the reply's SessionManagerPublicAddress as the store's ServerHost and returns true. Error
 * replies are sorted by HandleCheckProtocolException: a bad-version error becomes false, and any
 * other error propagates as a ConnectionFailedException.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class CheckProtocolVersionHandler : RequestHandler<CheckProtocolVersionRequest, BooleanResult>
    {
        #region ctor

        public CheckProtocolVersionHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        #endregion

        #region Methods

        #region Overrides of RequestHandler<CheckProtocolVersionRequest,BooleanResult>

        public override Response Handle(CheckProtocolVersionRequest request)
        {
            var result = false;
            using (ISession session = m_sessionStore.OpenAnonymousRequest())
            {
                result = DoCheck(session, request);
            }
            return new BooleanResult
            {
                Value = result
            };
        }

        protected virtual bool DoCheck(ISession session, CheckProtocolVersionRequest request)
        {
            try
            {
                var message =
                    session.Request<VersionCheckedResponse>(RequestBuilder.CheckProtocolVersion(),
                        DalsavikResponse.VersionCheckedResponse, HandleCheckProtocolException);
                // This side effect redirects later sessions to the session manager address the
                // server announced. It happens only when the version is accepted.
                m_sessionStore.ServerHost = message.SessionManagerPublicAddress;
            }
            catch (BadProtocolException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// GetExtension succeeding is taken as the sign of a bad-version error. If it throws, the
        /// error is reported as a connection failure instead.
        /// </summary>
        protected virtual IMException HandleCheckProtocolException(ErrorResponse response)
        {
            try
            {
                response.GetExtension(DalsavikResponse.BadProtocolVersionErrorResponse);
                return new BadProtocolException();
            }
            catch
            {
                return new ConnectionFailedException();
            }
        }

        #endregion

        #endregion

        #region Fields

        private readonly ISessionStore m_sessionStore;

        #endregion
    }
}
