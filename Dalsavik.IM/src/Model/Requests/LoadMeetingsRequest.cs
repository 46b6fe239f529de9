using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the meetings; with a LastMeetingID, the page after that meeting.
    /// </summary>
    internal class LoadMeetingsRequest : RequestBase
    {
        public Guid LastMeetingID { get; set; }
        public DateTime LastTimeStamp { get; set; }
    }
}
