using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends a chat message to the user To.
    /// </summary>
    internal class SendMessageRequest : OneWayRequest
    {
        public Guid To { get; set; }
        public string Content { get; set; }
    }
}
