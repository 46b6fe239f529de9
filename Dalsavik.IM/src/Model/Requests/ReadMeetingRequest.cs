using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that marks meeting MeetingId as read up to TimeStamp, which is the
    /// creation time unless set otherwise.
    /// </summary>
    internal class ReadMeetingRequest : OneWayRequest
    {
        public ReadMeetingRequest()
        {
            TimeStamp = DateTime.Now;
        }

        public Guid MeetingId { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
