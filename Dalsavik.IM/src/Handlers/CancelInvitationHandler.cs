/*
 * Cancels a pending contact invitation, first on the server and then locally. Handle sends
 * RemoveContact for the contact id in a session, disposes the session, and only then deletes the
 * contact from the contact repository. If the server call throws, the local delete is skipped and
 * the two stores stay consistent.
 */
#region

using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class CancelInvitationHandler : OneWayRequestHandler<CancelInvitationRequest>
  {
    #region ctor

    public CancelInvitationHandler(ISessionStore sessionStore, IContactRepository contactRepository)
    {
      m_sessionStore = sessionStore;
      m_contactRepository = contactRepository;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<CancelInvitationRequest>

    public override void Handle(CancelInvitationRequest request)
    {
      using (ISession session = m_sessionStore.OpenSession())
      {
        DoCancel(session, request);
      }
      // Runs only after DoCancel has returned, so a contact is removed locally only once the
      // server has accepted the removal.
      m_contactRepository.Delete(request.ContactId);
    }

    /// <summary>
    /// The contact id is converted to a ByteString because the protobuf request builder takes
    /// binary ids.
    /// </summary>
    protected virtual void DoCancel(ISession session, CancelInvitationRequest request)
    {
      session.Request(
        RequestBuilder.RemoveContact(request.ContactId.ToByteString()));
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;
    private readonly IContactRepository m_contactRepository;

    #endregion
  }
}
