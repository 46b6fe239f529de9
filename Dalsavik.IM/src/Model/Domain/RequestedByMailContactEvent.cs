/*
 * A mail invitation keyed by its contact id, which can be resent only seven days after its Date.
 */
using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
  internal class RequestedByMailContactEvent : RequestedInvitationBase, IRequestedByMailContactEvent
  {
    public RequestedByMailContactEvent(IRequestExecutor requestExecutor) : base(requestExecutor)
    {
    }

    public override Guid Key
    {
      get { return ContactId; }
    }

    public Guid ContactId { get; internal set; }
    public string Mail { get; internal set; }

    public bool CanReSend
    {
      // Adds seven days to Date and compares with local time: an invitation sent at noon on the
      // 1st can be resent from noon on the 8th.
      get { return Date.AddDays(7) <= DateTime.Now; }
    }

    public void ReSend(Action<ExecutionCallback> callback)
    {
      // The check runs first, so a call made too early throws before any request is dispatched.
      if (!CanReSend)
      {
        throw new InvalidOperationException("Cannot resend invitation while not authorized");
      }
      RequestExecutor.DispatchAsync(new SendDalsavikInvitationRequest {Mail = Mail}, callback);
    }
  }
}
