using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that leaves a demo conference.
    /// </summary>
    internal class LeaveDemoConferenceRequest : OneWayRequest
    {
        public DemoConference Conference { get; set; }
    }
}
