using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Joins the media session of a demo conference.
    /// </summary>
    internal class JoinDemoConferenceRequest : RequestBase
    {
        public DemoConference Conference { get; set; }
    }
}
