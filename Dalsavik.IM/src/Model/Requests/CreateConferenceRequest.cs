using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Creates a conference for the meeting MeetingId and invites Guests into it.
    /// </summary>
    internal class CreateConferenceRequest : RequestBase
    {
        public Guid MeetingId { get; set; }
        public List<Guid> Guests { get; set; }
    }
}
