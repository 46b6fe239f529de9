using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that withdraws the contact invitation sent to ContactId.
    /// </summary>
    internal class CancelInvitationRequest : OneWayRequest
    {
        public Guid ContactId { get; set; }
    }
}
