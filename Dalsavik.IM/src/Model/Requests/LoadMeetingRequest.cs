using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the meeting identified by Id.
    /// </summary>
    internal class LoadMeetingRequest : RequestBase
    {
        public Guid Id { get; set; }
    }
}
