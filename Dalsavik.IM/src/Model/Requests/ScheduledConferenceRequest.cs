/*
 * Carries everything needed to schedule a conference: the guests, given as user ids and as e-mail
 * addresses, plus title, description, start time and length.
 */
using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that schedules a conference with contacts and e-mail guests.
    /// </summary>
    internal class ScheduledConferenceRequest : OneWayRequest
    {
        /// <summary>
        /// MeetID is a string and MeetingId a Guid; nothing here ties one to the other.
        /// </summary>
        public string MeetID { get; set; }
        public Guid MeetingId { get; set; }
        public IEnumerable<Guid> UserIds { get; set; }
        public IEnumerable<string> Emails { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime StartAt { get; set; }
        public TimeSpan Duration { get; set; }
        public string Schedule { get; set; }
    }
}
