/*
 * Adds an email address to the signed-in account as a one-way request, so no result is returned.
 * Handle opens a session from the session store, sends an AddEmail request through it and disposes
 * the session afterwards.
 */
#region

using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class AddEmailRequestHandler : OneWayRequestHandler<AddEmailRequest>
  {
    #region ctor

    public AddEmailRequestHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
    {
      m_sessionStore = sessionStore;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<AddEmailRequest>

    /// <summary>
    /// The session is disposed when the using block ends, even if DoAddEmail throws.
    /// </summary>
    public override void Handle(AddEmailRequest request)
    {
      using (ISession session = m_sessionStore.OpenSession())
      {
        DoAddEmail(session, request);
      }
    }

    /// <summary>
    /// Virtual, so a subclass can change the request that is sent while Handle keeps the session
    /// lifecycle.
    /// </summary>
    protected virtual void DoAddEmail(ISession session, AddEmailRequest request)
    {
      session.Request(RequestBuilder.AddEmail(request.Email));
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;

    #endregion
  }
}
