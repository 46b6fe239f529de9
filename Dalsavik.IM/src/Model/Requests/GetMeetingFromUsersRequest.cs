using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Looks up the last meeting held with the given contacts and e-mail guests.
    /// </summary>
    internal class GetMeetingFromUsersRequest : RequestBase
    {
        public IEnumerable<Guid> Guests { get; set; }
        public IEnumerable<string> Emails { get; set; }
    }
}
