using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that cancels the external invitation identified by Id.
    /// </summary>
    internal class CancelExternalInvitationRequest : OneWayRequest
    {
        public Guid Id { get; set; }
    }
}
