/*
 * Asks the server, without signing in, whether an email address is still available and wraps the
 * answer in a BooleanResult. DoCheck sends CheckMail over an anonymous request session and reads
 * MailAvailable from the reply. Error replies go to HandleCheckException, which turns them into an
 * IMException and also ends the session in the store.
 */
#region

using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using CheckMailAvailabilityRequest = Dalsavik.IM.Model.Requests.CheckMailAvailabilityRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class CheckMailAvailabilityHandler : RequestHandler<CheckMailAvailabilityRequest, BooleanResult>
  {
    #region ctor

    public CheckMailAvailabilityHandler(ISessionStore sessionStore)
    {
      m_sessionStore = sessionStore;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<CheckMailAvailabilityRequest,BooleanResult>

    public override Response Handle(CheckMailAvailabilityRequest request)
    {
      var result = false;
      // OpenAnonymousRequest is used because this check can run before any user has logged in.
      using (ISession session = m_sessionStore.OpenAnonymousRequest())
      {
        result = DoCheck(session, request);
      }
      return new BooleanResult
      {
        Value = result
      };
    }

    protected virtual bool DoCheck(ISession session, CheckMailAvailabilityRequest request)
    {
      var message =
        session.Request<CheckMailAvailabilityResponse>(RequestBuilder.CheckMail(request.Mail),
          DalsavikResponse.CheckMailAvailabilityResponse, HandleCheckException);
      return message.MailAvailable;
    }

    /// <summary>
    /// Whether or not the error carries an InternalServerErrorResponse, the result is an
    /// UnexpectedException. If GetExtension throws, that exception becomes the inner exception. The
    /// finally block calls EndSession on every error path.
    /// </summary>
    protected virtual IMException HandleCheckException(ErrorResponse response)
    {
      try
      {
        response.GetExtension(DalsavikResponse.InternalServerErrorResponse);        
        return new UnexpectedException("InternalServerErrorResponse");
      }
      catch (System.Exception e)
      {
        return new UnexpectedException("HandleCheckException", e);
      }
      finally
      {
        // Runs on every error reply, so an availability check that fails also ends the store's
        // session.
        m_sessionStore.EndSession();
      }
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;

    #endregion
  }
}
