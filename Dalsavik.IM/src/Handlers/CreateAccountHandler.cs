/*
 * Registers a new account on the server. Handle opens an anonymous request session rather than a
 * user session, and DoCreate sends every profile field of the request through it. The outcome
 * comes back as a BooleanResult. Failures are not thrown to the caller: DoCreate logs them and
 * reports false.
 */
using System;
using log4net;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class CreateAccountHandler : RequestHandler<CreateAccountRequest, BooleanResult>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CreateAccountHandler));
        #region Members
        private readonly ISessionStore m_sessionStore;
        #endregion

        public CreateAccountHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override Response Handle(CreateAccountRequest request)
        {
            bool result;
            // The session is disposed as soon as DoCreate returns or throws; only the bool leaves
            // the using block.
            using (var session = m_sessionStore.OpenAnonymousRequest())
            {
                result = DoCreate(session, request);
            }

            return new BooleanResult {Value = result};
        }

        protected virtual bool DoCreate(ISession session, CreateAccountRequest request)
        {
            var result = false;
            try
            {
                session.Request(RequestBuilder.CreateAccount(request.Mail,
                                                             request.Password,
                                                             request.Firstname,
                                                             request.Lastname,
                                                             request.Nickname,
                                                             request.Country,
                                                             request.City,
                                                             request.Company,
                                                             request.JobTitle));
                // Reached only when the server request returned without throwing; any exception
                // leaves result false.
                result = true;
            }
            catch (Exception ex)
            {
                // Catching every exception turns a server rejection or a connection failure into a
                // false result, with the mail address and the exception logged.
                Logger.ErrorFormat("Error while attempting to register an account for user: {0}. Cause: {1}", request.Mail, ex);
            }

            return result;
        }
    }

}
