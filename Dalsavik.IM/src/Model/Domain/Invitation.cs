/*
 * Represents a pending conference invitation, keyed by its conference id. Accept, Later and
 * Decline each wrap the invitation in a request and hand it to the request executor given to the
 * constructor, with results reported through the callback. Four internal Raise methods all fire
 * the single OnInvitationCanceled event, each with a different motive, and do nothing when no
 * handler is attached.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
  internal class Invitation : IInvitation
  {
    public Invitation(IRequestExecutor requestExecutor)
    {
      m_requestExecutor = requestExecutor;
    }

    /// <summary>
    /// These members are set only inside the assembly; Infos and Guests give callers read-only
    /// views of InternalInfos and Users.
    /// </summary>
    internal Conference Conference { get; set; }
    internal string SecurityToken { get; set; }
    internal string ManagerHost { get; set; }
    internal int ManagerPort { get; set; }
    internal IEnumerable<ContactInvitation> Users { get; set; }
    internal ConferenceInfos InternalInfos { get; set; }

    public Guid Key
    {
      get { return ConferenceId; }
    }

    #region Events

    public event EventHandler<NotificationEventArgs<CanceledInvitationNotification>> OnInvitationCanceled;

    #endregion


    #region Properties

    public Guid ConferenceId { get; set; }

    public Guid Inviter { get; set; }

    public Guid OwnerID { get; set; }

    public IConferenceInfos Infos
    {
      get { return InternalInfos; }
    }

    /// <summary>
    /// Projects each entry of Users to its user id. The getter reads Users on each call and the
    /// projection is deferred, so later changes show up; if Users is null, reading Guests throws.
    /// </summary>
    public IEnumerable<Guid> Guests
    {
      get { return Users.Select(x => x.User.UserId); }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Unlike Later and Decline, Accept passes a ConferenceResult to its callback.
    /// </summary>
    public void Accept(Action<ExecutionCallback<ConferenceResult>> callback)
    {
      m_requestExecutor.DispatchAsync<ConferenceResult>(new AcceptInvitationRequest() { Invitation = this}, callback);
    }

    /// <summary>
    /// Ignore invitation. It will still exists.
    /// </summary>
    public void Later(Action<ExecutionCallback> callback)
    {
      m_requestExecutor.DispatchAsync(new LaterInvitationRequest { Invitation = this }, callback);
    }

    public void Decline(Action<ExecutionCallback> callback)
    {
      m_requestExecutor.DispatchAsync(new DeclineInvitationRequest { Invitation = this }, callback);
    }
    #endregion

    /// <summary>
    /// Reports the JoinedOnOtherDevice motive through OnInvitationCanceled; handlers can tell the
    /// four Raise methods apart only by motive.
    /// </summary>
    internal void RaiseJoinedOnOtherDevice()
    {
      if (OnInvitationCanceled != null)
        OnInvitationCanceled(this, new NotificationEventArgs<CanceledInvitationNotification>(
          new CanceledInvitationNotification(CanceledInvitationNotification.CancelationMotive.JoinedOnOtherDevice)));
    }

    internal void RaiseCancelled()
    {
      if(OnInvitationCanceled != null)
        OnInvitationCanceled(this, new NotificationEventArgs<CanceledInvitationNotification>(
                                     new CanceledInvitationNotification(CanceledInvitationNotification.CancelationMotive.ConferenceCancled)));
    }

    internal void RaiseDeclinedOnOtherDevice()
    {
      if(OnInvitationCanceled != null)
        OnInvitationCanceled(this, new NotificationEventArgs<CanceledInvitationNotification>(
          new CanceledInvitationNotification(CanceledInvitationNotification.CancelationMotive.DeclinedOnOtherDevice)));
    }

    /// <summary>
    /// Even the Joined motive arrives on OnInvitationCanceled, so handlers must check the motive
    /// before treating it as a cancellation.
    /// </summary>
    internal void RaiseJoined()
    {
      if (OnInvitationCanceled != null)
        OnInvitationCanceled(this, new NotificationEventArgs<CanceledInvitationNotification>(
          new CanceledInvitationNotification(CanceledInvitationNotification.CancelationMotive.Joined)));
    }

    #region Privates

    private readonly IRequestExecutor m_requestExecutor;

    #endregion
  }
}
