using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that invites Guests into Conference.
    /// </summary>
    internal class InviteUserRequest : OneWayRequest
    {
        public Conference Conference { get; set; }
        public List<Guid> Guests { get; set; }
    }
}
