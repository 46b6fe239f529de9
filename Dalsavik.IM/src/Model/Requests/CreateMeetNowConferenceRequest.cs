using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Creates an immediate conference with contacts and e-mail guests.
    /// </summary>
    internal class CreateMeetNowConferenceRequest : RequestBase
    {
        public Guid MeetingId { get; set; }
        public List<Guid> Guests { get; set; }
        public IEnumerable<string> Emails { get; set; }
    }
}
