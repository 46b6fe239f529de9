/*
 * Registers a phone number with the server and reports how the server normalized it. DoAddPhone
 * sends the number and country code and receives a PhoneAddedResponse. Handle copies the E.164
 * form and the Validable flag into a PhoneAddedResult after the session is disposed.
 */
#region

using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AddPhoneRequest = Dalsavik.IM.Model.Requests.AddPhoneRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class AddPhoneRequestHandler : RequestHandler<AddPhoneRequest, PhoneAddedResult>
  {
    #region ctor

    public AddPhoneRequestHandler(ISessionStore sessionStore)
    {
      m_sessionStore = sessionStore;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<AddPhoneRequest,PhoneAddedResult>

    public override Response Handle(AddPhoneRequest request)
    {
      // These defaults are only returned if the session block completes without throwing, and by
      // then both have been overwritten by the response.
      string normalizedPhoneNumber = null;

      var validable = false;
      using (ISession session = m_sessionStore.OpenSession())
      {
        PhoneAddedResponse response = DoAddPhone(session, request);
        // The server's E.164 form is returned, not the number as the caller typed it.
        normalizedPhoneNumber = response.E164PhoneNumber;
        validable = response.Validable;
      }

      return new PhoneAddedResult
      {
        NormalizedPhoneNumber = normalizedPhoneNumber,
        IsValidable = validable
      };
    }

    /// <summary>
    /// The request carries both the raw number and the country code, so the server has a context
    /// for a number written without an international prefix.
    /// </summary>
    protected virtual PhoneAddedResponse DoAddPhone(ISession session, AddPhoneRequest request)
    {
      PhoneAddedResponse response =
        session.Request<PhoneAddedResponse>(RequestBuilder.AddPhone(request.PhoneNumber, request.CountryCode),
          DalsavikResponse.PhoneAddedResponse);
      return response;
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;

    #endregion
  }
}
