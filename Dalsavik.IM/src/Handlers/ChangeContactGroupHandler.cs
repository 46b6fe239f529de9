/*
 * Moves a contact to another group. The server is told first, and the in-memory contact object is
 * updated only after that call succeeds. Handle disposes the session before it changes the
 * contact's GroupId.
 */
#region

using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class ChangeContactGroupHandler : OneWayRequestHandler<ChangeContactGroupRequest>
  {
    #region ctor

    public ChangeContactGroupHandler(ISessionStore sessionStore)
    {
      m_sessionStore = sessionStore;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<ChangeContactGroupRequest>

    public override void Handle(ChangeContactGroupRequest request)
    {
      using (ISession session = m_sessionStore.OpenSession())
      {
        DoChange(session, request);
      }
      // The request's own Contact instance is mutated, so any other code that holds the same
      // object sees the new group.
      request.Contact.GroupId = request.NewGroupId;
    }

    /// <summary>
    /// The group id is split into its binary Id and its Type, which ToGroupType converts to the
    /// protocol's group type.
    /// </summary>
    protected virtual void DoChange(ISession session, ChangeContactGroupRequest request)
    {
      session.Request(
        RequestBuilder.ChangeContactGroup(request.Contact.UserId.ToByteString(), request.NewGroupId.Id.ToByteString(),
          request.NewGroupId.Type.ToGroupType()));
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;

    #endregion
  }
}
