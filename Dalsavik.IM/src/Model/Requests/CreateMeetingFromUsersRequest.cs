using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Creates a meeting with the given contacts and e-mail guests.
    /// </summary>
    internal class CreateMeetingFromUsersRequest : RequestBase
    {
        public IEnumerable<Guid> Guests { get; set; }
        public IEnumerable<string> Emails { get; set; }
        public bool KeepHistory { get; set; }
    }
}
