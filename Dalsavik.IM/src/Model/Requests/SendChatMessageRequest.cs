using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that posts Message in meeting MeetingId.
    /// </summary>
    internal class SendChatMessageRequest : OneWayRequest
    {
        public Guid MeetingId { get; set; }
        public string Message { get; set; }
    }
}
