using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the details of meeting Id; with a TimeStamp, only what came before it.
    /// </summary>
    internal class LoadMeetingDetailsRequest : RequestBase
    {
        public Guid Id { get; set; }
        public DateTime? TimeStamp { get; set; }
    }
}
