// Stand-in for the Dalsavik server: what it keeps about one meeting (the people in it and its
// history). Partial, so that each domain's file can add what it keeps per meeting.
using System;
using System.Collections.Generic;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class MeetingState
    {
        public Guid Id = Guid.NewGuid();
        /// <summary>Everyone in the meeting, its creator included.</summary>
        public List<Guid> Participants;
        public bool KeepHistory;
        /// <summary>The history, oldest first; never empty.</summary>
        public readonly List<MeetingEvent> Events = new List<MeetingEvent>();
        /// <summary>Up to when each participant has read the history.</summary>
        public readonly Dictionary<Guid, long> ReadAt = new Dictionary<Guid, long>();
        /// <summary>The conference live in this meeting, or null.</summary>
        public ConferenceInfo Conference;
    }
}
