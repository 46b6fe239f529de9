/*
 * Monitor event that lists added meetings. Both constructors fill the same Meetings sequence,
 * which only this class can reassign.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Monitor
{
    internal class MeetingsAddedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public MeetingsAddedMonitorEvent(IEnumerable<IMeeting> meetings)
        {
            Meetings = meetings;
        }

        public MeetingsAddedMonitorEvent(IMeeting meeting)
        {
            // A single meeting is wrapped in a one-item list so that Meetings is always a
            // sequence. A null meeting becomes a list that holds null.
            Meetings = new List<IMeeting>() { meeting };
        }

        public IEnumerable<IMeeting> Meetings { get; private set; }
    }
}
