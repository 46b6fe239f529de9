using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that declines the contact request of UserId.
    /// </summary>
    internal class DeclineContactRequest : OneWayRequest
    {
        public Guid UserId { get; set; }
    }
}
