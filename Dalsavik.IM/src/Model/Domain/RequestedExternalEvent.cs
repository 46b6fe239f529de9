/*
 * An external invitation request keyed by the settable InteranlKey, holding a name and request
 * strings, and cancelled through its own request.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
  internal class RequestedExternalEvent : RequestedInvitationBase, IRequestedExternalEvent
  {
    public RequestedExternalEvent(IRequestExecutor requestExecutor) : base(requestExecutor)
    {
    }

    public string Name { get; internal set; }

    /// <summary>
    /// Hands out the internal list typed only as an IEnumerable.
    /// </summary>
    public IEnumerable<string> Requests
    {
      get { return InternalRequests; }
    }

    internal List<string> InternalRequests { get; set; }
    public Guid InteranlKey { get; set; }

    public override Guid Key
    {
      get { return InteranlKey; }
    }

    /// <summary>
    /// Replaces the base cancel; the request carries Key, which is InteranlKey.
    /// </summary>
    public override void Cancel(Action<ExecutionCallback> callback)
    {
      RequestExecutor.DispatchAsync(new CancelExternalInvitationRequest() { Id = Key }, callback);
    }
  }
}
